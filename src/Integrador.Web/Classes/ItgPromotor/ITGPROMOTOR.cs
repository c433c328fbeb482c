/*
 * Reads, lists, saves and deletes rows of the ITGPROMOTOR table. GetItgPromotor builds a
 * four-field filter and a column list and hands them to READ.Pesquisar, which fills a typed table;
 * GetListaItgPromotor turns that result into drop-down items. Gravar validates page input into a
 * new row, then sets audit parameters over OleDb before opening a transaction and calling
 * Utilitarios.Gravar; Excluir follows the same steps for a given row over the Oracle client. On
 * failure both writes roll back and throw a new exception carrying only the original message.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI;
using Utils.Classes;
using System.Data.OleDb;
using System.Text;
using System.Data;
using System.Configuration;
using System.Data.OracleClient;


namespace Integrador.Classes.ItgPromotor
{
    public class ITGPROMOTOR
    {

        public DsITGPROMOTOR.ITGPROMOTORDataTable GetItgPromotor(string codigo, string nome, string codIntegracao, string situacao)
        {
            using (DsITGPROMOTOR.ITGPROMOTORDataTable dt = new DsITGPROMOTOR.ITGPROMOTORDataTable())
            {
                // The constructor argument of 4 must match the four slots filled below, indexed 0
                // to 3.
                READ.CamposPesq2 cp = new READ.CamposPesq2(4);

                cp.ListaCampos[0].NomeCampo = "IDPROMOTOR";
                cp.ListaCampos[0].NomeParametro = "codigo";
                cp.ListaCampos[0].TipoCampo = READ.DomTipoCampo.tcNumero;
                cp.ListaCampos[0].TipoPesquisa = READ.DomTipoPesq.tpIgual;
                cp.ListaCampos[0].ValorPesquisa = codigo;

                cp.ListaCampos[1].NomeCampo = "NOMEPROMOTOR";
                cp.ListaCampos[1].NomeParametro = "nome";
                cp.ListaCampos[1].TipoCampo = READ.DomTipoCampo.tcString;
                // The name field uses tpCont, unlike the three numeric fields, which use tpIgual.
                cp.ListaCampos[1].TipoPesquisa = READ.DomTipoPesq.tpCont;
                cp.ListaCampos[1].ValorPesquisa = nome;

                cp.ListaCampos[2].NomeCampo = "CODINTEGRACAO";
                cp.ListaCampos[2].NomeParametro = "codigointegracao";
                cp.ListaCampos[2].TipoCampo = READ.DomTipoCampo.tcNumero;
                cp.ListaCampos[2].TipoPesquisa = READ.DomTipoPesq.tpIgual;
                cp.ListaCampos[2].ValorPesquisa = codIntegracao;

                cp.ListaCampos[3].NomeCampo = "SITUACAO";
                cp.ListaCampos[3].NomeParametro = "situacao";
                cp.ListaCampos[3].TipoCampo = READ.DomTipoCampo.tcNumero;
                cp.ListaCampos[3].TipoPesquisa = READ.DomTipoPesq.tpIgual;
                cp.ListaCampos[3].ValorPesquisa = situacao;

                // Each column goes on its own line, and only the last one has no trailing comma,
                // so a column added at the end needs a comma after CODINTEGRACAO2.
                StringBuilder columns = new StringBuilder();
                columns.AppendLine("IDPROMOTOR, ");
                columns.AppendLine("NOMEPROMOTOR, ");
                columns.AppendLine("CODINTEGRACAO, ");
                columns.AppendLine("IDUSUARIOCAD, ");
                columns.AppendLine("DATAHORACAD, ");
                columns.AppendLine("SITUACAO, ");
                columns.AppendLine("CODINTEGRACAO2 ");

                // Reads the connection string named ConnectionString, the same one Gravar uses;
                // Excluir uses a different entry.
                Utils.Classes.READ.Pesquisar(dt, "ITGPROMOTOR", cp, columns.ToString(), "NOMEPROMOTOR", null, ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);

                return dt;
            }
        }

        public ListItem[] GetListaItgPromotor(string situacao)
        {
            try
            {
                // Only situacao is passed through; the other three filter values are null.
                return Utilitarios.MontaListaDropDown(GetItgPromotor(null, null, null, situacao), "IDPROMOTOR", "NOMEPROMOTOR");
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public void Gravar(Page pagina, string idEmpresaLogada, string idUsuarioLogado, string siglaModulo, AcoesPagina acao, ref string msg)
        {

            DsITGPROMOTOR.ITGPROMOTORDataTable dt = new DsITGPROMOTOR.ITGPROMOTORDataTable();
            DataRow dr = dt.NewRow();

            // ValidaPreenchimento works from the page and the empty row. A non-empty message skips
            // the save entirely, and the caller receives that message through the ref parameter.
            msg = Utils.Classes.Utilitarios.ValidaPreenchimento(pagina, dr);

            if (msg == string.Empty)
            {
                using (OleDbConnection dbconn = new OleDbConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
                {
                    OleDbTransaction ot = null;

                    try
                    {
                        dbconn.Open();

                        // This is the same value that Excluir passes to its audit call.
                        int tipoOperacao = 4;
                        ControleAcesso.Classes.Auditoria.AUDITORIA auditoria = new ControleAcesso.Classes.Auditoria.AUDITORIA();
                        // The audit call receives the open connection before BeginTransaction, so
                        // Open must succeed first.
                        auditoria.SetarParametrosAuditoria(idEmpresaLogada.ToString(), idUsuarioLogado.ToString(), siglaModulo, pagina.Request.UserHostName, pagina.Request.Url.ToString(), "s", dbconn, tipoOperacao);

                        ot = dbconn.BeginTransaction();

                        Utils.Classes.Utilitarios.Gravar(pagina, dr, acao, dbconn, ot);

                        ot.Commit();
                    }
                    catch (Exception ex)
                    {
                        // ot is still null if Open or the audit call failed, so there is no
                        // transaction to roll back in that case.
                        if (ot != null)
                            ot.Rollback();
                        throw new Exception(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Has no Page, so the caller must supply the host name and URL. Gravar receives null for
        /// the page and a fixed Excluir action.
        /// </summary>
        public void Excluir(DsITGPROMOTOR.ITGPROMOTORRow dr, string idEmpresaLogada, string idUsuarioLogado, string siglaModulo, string hostname, string urlPagina)
        {
            try
            {
                // Uses the Oracle client and the ConnectionStringOracleProvider entry rather than
                // OleDb.
                using (OracleConnection dbconn = new OracleConnection(ConfigurationManager.ConnectionStrings["ConnectionStringOracleProvider"].ConnectionString))
                {
                    OracleTransaction ot = null;

                    try
                    {
                        dbconn.Open();

                        int tipoOperacao = 4;
                        ControleAcesso.Classes.Auditoria.AUDITORIA auditoria = new ControleAcesso.Classes.Auditoria.AUDITORIA();
                        auditoria.SetarParametrosAuditoriaOracle(idEmpresaLogada, idUsuarioLogado, siglaModulo, hostname, urlPagina, "s", dbconn, tipoOperacao);

                        ot = dbconn.BeginTransaction();

                        Utilitarios.Gravar(null, dr, AcoesPagina.Excluir, dbconn, ot);

                        ot.Commit();
                    }
                    catch (Exception ex)
                    {
                        if (ot != null)
                            ot.Rollback();
                        throw new Exception(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Also catches failures from creating the connection, and rethrows them with only
                // the message kept.
                throw new Exception(ex.Message);
            }

        }
    }
}
