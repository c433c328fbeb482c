/*
 * Runs one cycle through the host for each of six registers: search, include, view, change,
 * history and delete. Paths are built from the folder and register name as ConsX.aspx and
 * CadX.aspx under WebForms. Single tests then check rights, the return to the search and required
 * fields. Each step posts through Tela on one signed-in browser. SQL checks read back the rows the
 * pages wrote, using each register's key and shown column. The Paginas collection makes these
 * classes run one at a time.
 */
using System;
using System.Net;
using Tests.Web;
using Xunit;

namespace Tests.WebPages
{
    /// <summary>The six registers through the host: search, include, view, change, history and delete, the rights
    /// that turn buttons off and the required fields.</summary>
    [Collection("Paginas")]
    public sealed class RegistersTests
    {
        private const string Raiz = "/Integrador/WebForms/";
        private readonly WebSite site;

        public RegistersTests(WebSite site)
        {
            this.site = site;
        }

        // pasta, cadastro, tabela, chave, filtro, coluna mostrada, campos da inclusão (o primeiro é o mostrado)
        [Theory]
        [InlineData("ItgCaixa", "ItgCaixa", "ITGCAIXA", "IDCAIXA", "txtDescricao", "DESCRICAO", "txtDescricao|CAIXA PAGINA|txtIdIntegracao|9101|rbTipoIntegracao|0|rbSituacao|1")]
        [InlineData("ItgCaixaColeta", "ItgCaixaColeta", "ITGCAIXACOLETA", "IDCAIXACOL", "txtDescricao", "DESCRICAO", "txtDescricao|COLETOR PAGINA|txtIdEmpresa|1|txtIdDepartamento|30|txtCaixa|101|rbSituacao|1")]
        [InlineData("ItgLocalConf", "ItgLocalConf", "ITGLOCALCONF", "IDLOCALCONF", "txtDescricao", "DESCRICAO", "txtDescricao|LOCAL PAGINA|rbSituacao|1")]
        [InlineData("ItgOperador", "ItgOperador", "ITGOPERADOR", "IDOPERADOR", "txtLogin", "CODINTEGRACAO", "txtIdIntegracao|9104|ddlIdUsuario|3|rbSituacao|0")]
        [InlineData("ItgProduto", "ItgProduto", "ITGPRODUTO", "IDPRODUTO", "txtDescricao", "DESCRICAO", "txtDescricao|PRODUTO PAGINA|txtIdIntegracao|9106|txtCodHistorico|40|rbSituacao|1")]
        [InlineData("ItgPromotor", "ItgPromotor", "ITGPROMOTOR", "IDPROMOTOR", "txtDescricao", "NOMEPROMOTOR", "txtDescricao|PROMOTOR PAGINA|txtCodIntegracao|9107|rbSituacao|1")]
        public void ARegisterIsSearchedIncludedViewedChangedAndDeleted(string pasta, string nome, string tabela, string chave, string filtro, string coluna, string inclusao)
        {
            // Field names alternate with values, and campos[1], the first value, is the one
            // expected in the shown column.
            string[] campos = inclusao.Split('|');
            string consulta = Raiz + pasta + "/Cons" + nome + ".aspx", cadastro = Raiz + pasta + "/Cad" + nome + ".aspx";
            Tela cons = Tela.Entrar(site, "admin", consulta);
            // Incluir is expected to redirect to the register page with Acao=1.
            Assert.Equal(cadastro + "?Acao=1", cons.Ir("btnIncluir"));

            Tela cad = new Tela(cons.Browser, cadastro + "?Acao=1");
            // A record not yet saved has no history, so that button is off.
            Assert.False(cad.Habilitado("btnHistorico"));
            Assert.StartsWith(consulta, cad.Ir("btnSalvarFechar", campos));
            // Takes the largest key with that value, compared as text so that a number column such
            // as CODINTEGRACAO matches too.
            string id = Convert.ToString(Db.Valor("SELECT max(" + chave + ") FROM " + tabela + " WHERE " + coluna + "::text = $1", campos[1]));
            Assert.NotEqual("", id);
            // The operator is included with rbSituacao 0, so the check for SITUACAO 1 is skipped
            // for it.
            if (tabela != "ITGOPERADOR") Assert.Equal(1m, Db.Valor("SELECT SITUACAO FROM " + tabela + " WHERE " + chave + " = " + id));

            // The search with a filter shows the new row; the buttons take its key.
            cons = new Tela(cons.Browser, consulta).Postar("btnPesquisar", filtro, tabela == "ITGOPERADOR" ? "joao" : campos[1], "rbSituacao", "");
            // The operator is searched by login "joao" and the others by the value just included.
            // Linha gives the row value that grdConsulta$F takes.
            string linha = cons.Linha(campos[1]);
            Tela ver = new Tela(cons.Browser, cons.Ir("btnVisualizar", "grdConsulta$F", linha));
            // Acao=4 opens the record read-only with its key, so both save buttons are off.
            Assert.EndsWith("?Acao=4&Id=" + id, ver.Caminho);
            Assert.Contains("value=\"" + campos[1] + "\"", ver.Texto);
            Assert.False(ver.Habilitado("btnSalvarFechar") || ver.Habilitado("btnSalvarNovo"));

            Tela alt = new Tela(cons.Browser, cons.Ir("btnAlterar", "grdConsulta$F", linha));
            Assert.EndsWith("?Acao=2&Id=" + id, alt.Caminho);
            Assert.Contains("value=\"" + campos[1] + "\"", alt.Texto);
            // Appending "1" to the value makes the change visible in the table.
            Assert.StartsWith(consulta, alt.Ir("btnSalvarFechar", campos[0], campos[1] + "1"));
            Assert.Equal(campos[1] + "1", Convert.ToString(Db.Valor("SELECT " + coluna + " FROM " + tabela + " WHERE " + chave + " = " + id)));

            // The audit history of the record opens in the pop-up, on the access-control module's page.
            alt.Postar("btnHistorico");
            // The pop-up belongs to the access-control module and carries the key as Id1. The
            // appended "&" lets the check match when Id1 is the last parameter.
            Assert.StartsWith("/ControleAcesso/WebForms/Auditoria/ConsAuditoria.aspx?Acao=", alt.Janela);
            Assert.Contains("Id1=" + id + "&", alt.Janela + "&");

            // Deleting from the search grid removes the row from the table and from the list.
            cons.Postar("btnExcluir", "grdConsulta$F", linha);
            Assert.Equal(0L, Db.Valor("SELECT count(*) FROM " + tabela + " WHERE " + chave + " = " + id));
            Assert.DoesNotContain(">" + campos[1] + "<", cons.Texto);
        }

        [Fact]
        public void ClosingARecordComesBackToTheSearchWithItsFilterAndRow()
        {
            // Opens a caixa from a filtered search and closes it again.
            Tela cons = Tela.Entrar(site, "admin", Raiz + "ItgCaixa/ConsItgCaixa.aspx").Postar("btnPesquisar", "txtDescricao", "CAIXA LOJA");
            Tela cad = new Tela(cons.Browser, cons.Ir("btnAlterar", "grdConsulta$F", cons.Linha("CAIXA LOJA NORTE")));
            Tela volta = new Tela(cons.Browser, cad.Ir("btnFechar"));
            Assert.Contains("value=\"CAIXA LOJA\"", volta.Tag("txtDescricao"));
            Assert.Contains(">CAIXA LOJA CENTRO<", volta.Texto);
            // dxgvFocusedRow marks the focused grid row, and its data-index must be the row that
            // was opened.
            Assert.Contains("class=\"dxgvFocusedRow\" data-index=\"" + volta.Linha("CAIXA LOJA NORTE") + "\"", volta.Html);
        }

        [Fact]
        public void ButtonsAreOffWithoutTheRightAndAPageOutsideTheMenuIsRefused()
        {
            // maria may search and view caixas, but she may not include, change or delete them.
            Tela cons = Tela.Entrar(site, "maria", Raiz + "ItgCaixa/ConsItgCaixa.aspx");
            Assert.False(cons.Habilitado("btnIncluir"));
            cons.Postar("btnPesquisar", "txtDescricao", "CAIXA LOJA");
            Assert.Contains(">CAIXA LOJA CENTRO<", cons.Texto);
            Assert.False(cons.Habilitado("btnAlterar") || cons.Habilitado("btnExcluir"));
            Assert.True(cons.Habilitado("btnVisualizar"));

            // A register outside maria's menu redirects to the start page with a msg parameter.
            var fora = cons.Browser.Get(Raiz + "ItgProduto/ConsItgProduto.aspx");
            Assert.Equal(HttpStatusCode.Found, fora.StatusCode);
            Assert.StartsWith("/Integrador/Default.aspx?msg=", fora.Headers.Location.OriginalString);
        }

        [Fact]
        public void ARequiredFieldLeftEmptyIsNamedAndNothingIsSaved()
        {
            Tela cad = Tela.Entrar(site, "admin", Raiz + "ItgPromotor/CadItgPromotor.aspx?Acao=1");
            long antes = (long)Db.Valor("SELECT count(*) FROM ITGPROMOTOR");
            // Only the integration code is filled, so name and situation are each named on their
            // own line.
            cad.Postar("btnSalvarFechar", "txtCodIntegracao", "9108");
            Assert.Equal("O campo Nome é obrigatório.\nO campo Situação é obrigatório.\n", cad.Alertas);
            Assert.Equal(antes, Db.Valor("SELECT count(*) FROM ITGPROMOTOR"));

            // A value that is not a number for a number column is refused by its name.
            cad.Postar("btnSalvarFechar", "txtDescricao", "PROMOTOR X", "txtCodIntegracao", "abc", "rbSituacao", "1");
            // All required fields are filled, but "abc" goes into a number column: it is refused
            // by its label and still nothing is saved.
            Assert.Equal("O campo Cód. Integração tem um valor inválido.\n", cad.Alertas);
            Assert.Equal(antes, Db.Valor("SELECT count(*) FROM ITGPROMOTOR"));
        }
    }
}
