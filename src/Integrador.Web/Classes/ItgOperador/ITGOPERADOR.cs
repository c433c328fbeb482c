/*
 * Reads operator records joined to their user rows, turns them into dropdown lists, and saves or
 * deletes single records under a transaction. GetItgOperador packs six optional filters, a column
 * list and a FROM clause into a search call that fills a typed table. Both list methods reuse it
 * with only the situação filter set and differ only in which column becomes the item value. Gravar
 * works from the posted page and an OleDb connection, while Excluir takes a ready row and an
 * Oracle connection; both set audit parameters on the open connection before starting their
 * transaction.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using Utils.Classes;
using System.Data.OracleClient;
using System.Configuration;

namespace Integrador.Classes.ItgOperador
{
    public class ITGOPERADOR
    {
        /// <summary>
        /// Retorna um datatable de Itgoperador
        /// </summary>
        /// <param name="codigo">Código do Itgoperador</param>
        /// <param name="nome">Nome do Itgoperador</param>
        /// <param name="login">Filtro login do Usuario</param>
        /// <param name="idUsuario">Filtro Usuário do Itgoperador</param>
        /// <param name="codIntegracao">Filtro Codintegração do Itgoperador</param>
        /// <param name="situacao">Filtro Situação do Itgoperador</param>
        /// <returns></returns>
        public DsITGOPERADOR.ITGOPERADORDataTable GetItgOperador(string codigo, string nome, string login, string idUsuario, string codIntegracao, string situacao)
        {
            using (DsITGOPERADOR.ITGOPERADORDataTable dt = new DsITGOPERADOR.ITGOPERADORDataTable())
            {
                // Six slots are allocated, one per filter; indexes 0 to 5 below must stay within
                // that count and each must be filled.
                READ.CamposPesq2 camposPesq = new READ.CamposPesq2(6);

                // Field names use the aliases O and U declared in the FROM text built further
                // down, so renaming an alias there means changing these names too.
                camposPesq.ListaCampos[0].NomeCampo = "O.IDOPERADOR";
                camposPesq.ListaCampos[0].NomeParametro = "idoperador";
                camposPesq.ListaCampos[0].TipoCampo = READ.DomTipoCampo.CampoLong;
                camposPesq.ListaCampos[0].TipoPesquisa = READ.DomTipoPesq.Igual;
                // The code arrives as a string even though the field is typed CampoLong; the list
                // methods pass null here and in the next four filters.
                camposPesq.ListaCampos[0].ValorPesquisa = codigo;

                camposPesq.ListaCampos[1].NomeCampo = "U.NOMECOMPLETO";
                camposPesq.ListaCampos[1].NomeParametro = "nomecompleto";
                camposPesq.ListaCampos[1].TipoCampo = READ.DomTipoCampo.campoString;
                // Name and login are matched with Contem, while the id, code and situation filters
                // use Igual.
                camposPesq.ListaCampos[1].TipoPesquisa = READ.DomTipoPesq.Contem;
                camposPesq.ListaCampos[1].ValorPesquisa = nome;

                camposPesq.ListaCampos[2].NomeCampo = "U.LOGIN";
                camposPesq.ListaCampos[2].NomeParametro = "login";
                camposPesq.ListaCampos[2].TipoCampo = READ.DomTipoCampo.campoString;
                camposPesq.ListaCampos[2].TipoPesquisa = READ.DomTipoPesq.Contem;
                camposPesq.ListaCampos[2].ValorPesquisa = login;

                camposPesq.ListaCampos[3].NomeCampo = "O.IDUSUARIO";
                camposPesq.ListaCampos[3].NomeParametro = "idusuario";
                camposPesq.ListaCampos[3].TipoCampo = READ.DomTipoCampo.CampoLong;
                camposPesq.ListaCampos[3].TipoPesquisa = READ.DomTipoPesq.Igual;
                camposPesq.ListaCampos[3].ValorPesquisa = idUsuario;

                camposPesq.ListaCampos[4].NomeCampo = "O.CODINTEGRACAO";
                camposPesq.ListaCampos[4].NomeParametro = "codintegracao";
                camposPesq.ListaCampos[4].TipoCampo = READ.DomTipoCampo.CampoLong;
                camposPesq.ListaCampos[4].TipoPesquisa = READ.DomTipoPesq.Igual;
                camposPesq.ListaCampos[4].ValorPesquisa = codIntegracao;

                camposPesq.ListaCampos[5].NomeCampo = "O.SITUACAO";
                camposPesq.ListaCampos[5].NomeParametro = "situacao";
                camposPesq.ListaCampos[5].TipoCampo = READ.DomTipoCampo.CampoLong;
                camposPesq.ListaCampos[5].TipoPesquisa = READ.DomTipoPesq.Igual;
                camposPesq.ListaCampos[5].ValorPesquisa = situacao;

                // Every selected column but the last ends in a comma. IDOPERADOR, IDUSUARIO and
                // NOMECOMPLETO must stay in this list because the dropdown methods read them by
                // name.
                StringBuilder varCampos = new StringBuilder();
                varCampos.AppendLine("O.IDOPERADOR, ");
                varCampos.AppendLine("O.IDUSUARIO, ");
                varCampos.AppendLine("O.CODINTEGRACAO, ");
                varCampos.AppendLine("O.IDUSUARIOCAD, ");
                varCampos.AppendLine("O.DATAHORACAD, ");
                varCampos.AppendLine("O.SITUACAO, ");
                varCampos.AppendLine("U.LOGIN, ");
                varCampos.AppendLine("U.NOMECOMPLETO ");

                StringBuilder varFrom = new StringBuilder();
                varFrom.AppendLine("ITGOPERADOR O ");
                // The inner join leaves out any operator whose IDUSUARIO has no matching USUARIO
                // row.
                varFrom.AppendLine("INNER JOIN USUARIO U ON O.IDUSUARIO = U.IDUSUARIO ");

                // Results are sorted by the user's full name, so both dropdowns list names in that
                // order.
                Utils.Classes.READ.Pesquisar(dt, varFrom.ToString(), camposPesq, varCampos.ToString(), "U.NOMECOMPLETO", null, ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);

                return dt;
            }
        }

        /// <summary>
        /// Método que retorna lista dropDown Usuario do Itgoperador
        /// </summary>
        public System.Web.UI.WebControls.ListItem[] GetListaUsuarioItgOperador(string situacao)
        {
            try
            {
                // Each returned row becomes one item with IDUSUARIO as its value and NOMECOMPLETO
                // as its text.
                return Utilitarios.MontaListaDropDown(GetItgOperador(null, null, null, null, null, situacao), "IDUSUARIO", "NOMECOMPLETO");
            }
            catch (Exception ex)
            {
                // Only the message text is carried into the new Exception, so callers see a plain
                // Exception type.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Método que retorna lista dropDown de Itgoperador
        /// </summary>
        public System.Web.UI.WebControls.ListItem[] GetListaItgOperador(string situacao)
        {
            try
            {
                // Same query as the user list, but the item value is IDOPERADOR.
                return Utilitarios.MontaListaDropDown(GetItgOperador(null, null, null, null, null, situacao), "IDOPERADOR", "NOMECOMPLETO");
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// When validation fails, msg carries the text and nothing is written or thrown, so callers
        /// must check msg after the call.
        /// </summary>
        public void Gravar(System.Web.UI.Page pagina, string idEmpresaLogada, string idUsuarioLogado, string siglaModulo, Utils.Classes.AcoesPagina acao, ref string msg)
        {
            DsITGOPERADOR.ITGOPERADORDataTable dt = new DsITGOPERADOR.ITGOPERADORDataTable();
            // The row comes from a new, empty table and is passed to the validation step and then
            // to the write step.
            DataRow dr = dt.NewRow();

            // The write path below runs only when the validation message is exactly empty.
            msg = Utilitarios.ValidaPreenchimento(pagina, dr);
            if (msg == string.Empty)
            {
                using (OleDbConnection cn = new OleDbConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
                {
                    OleDbTransaction tr = null;

                    try
                    {
                        cn.Open();
                        // Module code passed to the audit setup; Excluir passes 4 instead.
                        int varCodModulo = 6;

                        ControleAcesso.Classes.Auditoria.AUDITORIA acessoDados = new ControleAcesso.Classes.Auditoria.AUDITORIA();
                        // Audit parameters are set on the open connection before BeginTransaction,
                        // so this call runs outside the transaction that follows.
                        acessoDados.SetarParametrosAuditoria(idEmpresaLogada.ToString(), idUsuarioLogado.ToString(), siglaModulo, pagina.Request.UserHostName, pagina.Request.Url.ToString(), "s", cn, varCodModulo);

                        // tr stays null if Open or the audit call throws, which is why the catch
                        // checks it before rolling back.
                        tr = cn.BeginTransaction();
                        Utilitarios.Gravar(pagina, dr, acao, cn, tr);

                        tr.Commit();
                    }
                    catch (Exception e)
                    {
                        if (tr != null)
                            tr.Rollback();
                        throw new Exception(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Takes host name and URL as strings instead of a Page, so this path needs no page
        /// context. It uses the Oracle provider connection string rather than the OleDb one used by
        /// Gravar.
        /// </summary>
        public void Excluir(DsITGOPERADOR.ITGOPERADORRow dr, string idEmpresaLogada, string idUsuarioLogado, string siglaModulo, string hostname, string urlPagina)
        {
            try
            {
                using (OracleConnection cn = new OracleConnection(ConfigurationManager.ConnectionStrings["ConnectionStringOracleProvider"].ConnectionString))
                {
                    OracleTransaction tr = null;

                    try
                    {
                        cn.Open();

                        int varCodModulo = 4;
                        ControleAcesso.Classes.Auditoria.AUDITORIA auditoria = new ControleAcesso.Classes.Auditoria.AUDITORIA();

                        auditoria.SetarParametrosAuditoriaOracle(idEmpresaLogada, idUsuarioLogado, siglaModulo, hostname, urlPagina, "s", cn, varCodModulo);
                        tr = cn.BeginTransaction();

                        // A null page is passed here because the row already holds the data and
                        // the action is fixed to Excluir.
                        Utilitarios.Gravar(null, dr, AcoesPagina.Excluir, cn, tr);
                        tr.Commit();

                    }
                    catch (Exception e)
                    {
                        // Rollback happens only if the transaction was started; failures in Open
                        // or the audit call reach the throw with tr still null.
                        if (tr != null)
                            tr.Rollback();
                        throw new Exception(e.Message);
                    }
                }

            }
            catch (Exception ex)
            {
                // The outer catch wraps the already wrapped exception again, keeping only the
                // message text.
                throw new Exception(ex.Message);
            }
        }
    }
}
