-- The access-control and message tables of the system's other modules that the web module "IT" reads (through the
-- stand-ins in stubs/controleacesso and stubs/configuracoes), the company, and the sign-in columns of USUARIO.
-- Runs after IntegradorWeb.sql (scripts/webdb.sh). Sample users: admin/admin (every right), maria/maria (fewer),
-- joao/joao (no rights, must change the password).

CREATE TABLE EMPRESA (
  IDEMPRESA numeric(10) PRIMARY KEY,
  NOMEEMPRESA varchar(100) NOT NULL
);
INSERT INTO EMPRESA (IDEMPRESA, NOMEEMPRESA) VALUES (1, 'Comercial Exemplo Ltda'), (2, 'Filial Exemplo Ltda');

-- SENHA: SHA-256 of the password, in hex; ALTERASENHA 'S' sends the user to the password change after the sign-in.
ALTER TABLE USUARIO ADD COLUMN SENHA varchar(64), ADD COLUMN ALTERASENHA char(1) NOT NULL DEFAULT 'N';
UPDATE USUARIO SET SENHA = encode(sha256(convert_to(LOGIN, 'UTF8')), 'hex');
UPDATE USUARIO SET ALTERASENHA = 'S' WHERE LOGIN = 'joao';

-- The menu of every module: IDMENUPAI groups the entries, URL is the page (from the module's root), ORDEM the order.
CREATE TABLE MENU (
  IDMENU numeric(10) PRIMARY KEY,
  IDMENUPAI numeric(10) REFERENCES MENU (IDMENU),
  SIGLAMODULO varchar(2) NOT NULL,
  DESCRICAO varchar(100) NOT NULL,
  URL varchar(200),
  ORDEM numeric(5) NOT NULL DEFAULT 0
);
INSERT INTO MENU (IDMENU, IDMENUPAI, SIGLAMODULO, DESCRICAO, URL, ORDEM) VALUES
  (1, NULL, 'CA', 'Controle de Acesso', NULL, 1),
  (2, NULL, 'CF', 'Configurações', NULL, 1),
  (3, NULL, 'VT', 'VT Manager', NULL, 1),
  (4, NULL, 'CC', 'CCT', NULL, 1),
  (10, NULL, 'IT', 'Cadastros', NULL, 1),
  (11, 10, 'IT', 'Caixas', '~/WebForms/ItgCaixa/ConsItgCaixa.aspx', 1),
  (12, 10, 'IT', 'Caixas de Coleta', '~/WebForms/ItgCaixaColeta/ConsItgCaixaColeta.aspx', 2),
  (13, 10, 'IT', 'Locais de Conferência', '~/WebForms/ItgLocalConf/ConsItgLocalConf.aspx', 3),
  (14, 10, 'IT', 'Operadores', '~/WebForms/ItgOperador/ConsItgOperador.aspx', 4),
  (15, 10, 'IT', 'Produtos', '~/WebForms/ItgProduto/ConsItgProduto.aspx', 5),
  (16, 10, 'IT', 'Promotores', '~/WebForms/ItgPromotor/ConsItgPromotor.aspx', 6),
  (20, NULL, 'IT', 'Boletos POS', NULL, 2),
  (21, 20, 'IT', 'Consultar Boletos', '~/WebForms/ItgBoletoPos/ConsItgBoletoPos.aspx', 1),
  (22, 20, 'IT', 'Baixa de Boletos', '~/WebForms/ItgBoletoPos/ManItgBoletoPos.aspx', 2),
  (30, NULL, 'IT', 'Solicitações', NULL, 3),
  (31, 30, 'IT', 'Solicitar Arquivo', '~/WebForms/ItgSolicitacao/Solicitacao.aspx', 1),
  (32, 30, 'IT', 'Consultar Solicitações', '~/WebForms/ItgSolicitacao/ConsSolicitacao.aspx', 2);

-- The user's rights on each menu entry in a company (1 = allowed).
CREATE TABLE USUARIOMENU (
  IDUSUARIO bigint NOT NULL REFERENCES USUARIO (IDUSUARIO),
  IDEMPRESA numeric(10) NOT NULL REFERENCES EMPRESA (IDEMPRESA),
  IDMENU numeric(10) NOT NULL REFERENCES MENU (IDMENU),
  INCLUIR numeric(1) NOT NULL DEFAULT 0,
  ALTERAR numeric(1) NOT NULL DEFAULT 0,
  EXCLUIR numeric(1) NOT NULL DEFAULT 0,
  VISUALIZAR numeric(1) NOT NULL DEFAULT 1,
  PRIMARY KEY (IDUSUARIO, IDEMPRESA, IDMENU)
);
INSERT INTO USUARIOMENU (IDUSUARIO, IDEMPRESA, IDMENU, INCLUIR, ALTERAR, EXCLUIR, VISUALIZAR)
  SELECT U.IDUSUARIO, 1, M.IDMENU, 1, 1, 1, 1 FROM USUARIO U, MENU M WHERE U.LOGIN = 'admin';
INSERT INTO USUARIOMENU (IDUSUARIO, IDEMPRESA, IDMENU, INCLUIR, ALTERAR, EXCLUIR, VISUALIZAR)
  SELECT U.IDUSUARIO, 1, M.IDMENU, 0, 0, 0, 1 FROM USUARIO U, MENU M
  WHERE U.LOGIN = 'maria' AND M.IDMENU IN (10, 11, 16, 30, 32);

-- Messages of the settings module and their addressees (LIDA 1 = read); SIGLAMODULO NULL is for every module.
CREATE TABLE MENSAGEM (
  IDMENSAGEM numeric(10) PRIMARY KEY,
  ASSUNTO varchar(100) NOT NULL,
  TEXTO varchar(2000),
  SIGLAMODULO varchar(2),
  EXIBIRPOPUP numeric(1) NOT NULL DEFAULT 0,
  DATAENVIO timestamp NOT NULL DEFAULT now()
);
CREATE TABLE MENSAGEMDEST (
  IDMENSAGEM numeric(10) NOT NULL REFERENCES MENSAGEM (IDMENSAGEM),
  IDUSUARIO bigint NOT NULL REFERENCES USUARIO (IDUSUARIO),
  LIDA numeric(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (IDMENSAGEM, IDUSUARIO)
);
INSERT INTO MENSAGEM (IDMENSAGEM, ASSUNTO, TEXTO, SIGLAMODULO, EXIBIRPOPUP, DATAENVIO) VALUES
  (1, 'Fechamento de caixa', 'Os caixas devem ser fechados até as 22h.', 'IT', 0, '2024-05-02 08:00'),
  (2, 'Manutenção programada', 'O sistema ficará fora do ar no domingo.', NULL, 0, '2024-05-03 09:30'),
  (3, 'Mensagem lida', 'Esta mensagem já foi lida.', 'IT', 0, '2024-05-01 10:00');
INSERT INTO MENSAGEMDEST (IDMENSAGEM, IDUSUARIO, LIDA)
  SELECT 1, IDUSUARIO, 0 FROM USUARIO WHERE LOGIN = 'admin'
  UNION ALL SELECT 2, IDUSUARIO, 0 FROM USUARIO WHERE LOGIN = 'admin'
  UNION ALL SELECT 3, IDUSUARIO, 1 FROM USUARIO WHERE LOGIN = 'admin';
