/*
 * Reads, saves and deletes ITGCAIXA records through shared helpers from Utils.Classes. The two
 * query methods describe their filters in a CamposPesq2 and their columns in a string, then pass
 * both to Pesquisar to fill a typed DsITGCAIXA table. GetItgCaixa uses the configured
 * ConnectionString, while GetItgCaixaFindByIDCAIXA uses a connection string from the caller.
 * Gravar validates page input into a fresh row and writes it over OLE DB only when validation
 * returns an empty message, while Excluir deletes a given row over the Oracle provider connection.
 * Both write paths open the connection, set audit parameters, then begin a transaction around
 * Utilitarios.Gravar and roll back on failure.
 */
using System;
using System.Text;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Data.OracleClient;
using Utils.Classes;
using static Utils.Classes.READ;
using System.Data.SqlClient;
using ControleAcesso.Classes.Auditoria;
using Integrador.Classes;
using System.Web.UI.WebControls;
using System.Data.Common;
using System.Data.SqlTypes;

namespace Integrador.Classes.Caixa
{

    /// <summary>
    /// Has no fields; each method builds its own table, filter and connection.
    /// </summary>
    public class ITGCAIXA
    {
        #region Consultas
        /// <summary>
        /// Each argument filters one column: codigo, idIntegracao, situacao and tipoIntegracao are
        /// matched for equality as integers, and descricao is matched with a contains test;
        /// Pesquisar decides what empty or null values do.
        /// </summary>
        public DsITGCAIXA.ITGCAIXADataTable GetItgCaixa(string codigo, string idIntegracao, string descricao, string situacao, string tipoIntegracao)
        {
            using (DsITGCAIXA.ITGCAIXADataTable dtPesquisa = new DsITGCAIXA.ITGCAIXADataTable())
            {
                #region FiltroPesquisa
                // Sized to exactly five entries, so adding a filter means raising this count and
                // filling the new index.
                CamposPesq2 filtroPesq = new CamposPesq2(5);

                filtroPesq.ListaCampos[0].NomeCampo = "IDCAIXA";
                filtroPesq.ListaCampos[0].NomeParametro = "codigo";
                filtroPesq.ListaCampos[0].TipoCampo = DomTipoCampo.INT;
                filtroPesq.ListaCampos[0].TipoPesquisa = DomTipoPesq.IGUAL;
                filtroPesq.ListaCampos[0].ValorPesquisa = codigo;

                filtroPesq.ListaCampos[1].NomeCampo = "IDINTEGRACAO";
                filtroPesq.ListaCampos[1].NomeParametro = "idIntegracao";
                filtroPesq.ListaCampos[1].TipoCampo = DomTipoCampo.INT;
                filtroPesq.ListaCampos[1].TipoPesquisa = DomTipoPesq.IGUAL;
                filtroPesq.ListaCampos[1].ValorPesquisa = idIntegracao;

                filtroPesq.ListaCampos[2].NomeCampo = "DESCRICAO";
                filtroPesq.ListaCampos[2].NomeParametro = "descricao";
                filtroPesq.ListaCampos[2].TipoCampo = DomTipoCampo.STR;
                filtroPesq.ListaCampos[2].TipoPesquisa = DomTipoPesq.CONTEM;
                filtroPesq.ListaCampos[2].ValorPesquisa = descricao;

                filtroPesq.ListaCampos[3].NomeCampo = "SITUACAO";
                filtroPesq.ListaCampos[3].NomeParametro = "situacao";
                filtroPesq.ListaCampos[3].TipoCampo = DomTipoCampo.INT;
                filtroPesq.ListaCampos[3].TipoPesquisa = DomTipoPesq.IGUAL;
                filtroPesq.ListaCampos[3].ValorPesquisa = situacao;

                filtroPesq.ListaCampos[4].NomeCampo = "TIPOINTEGRACAO";
                filtroPesq.ListaCampos[4].NomeParametro = "tipointegracao";
                filtroPesq.ListaCampos[4].TipoCampo = DomTipoCampo.INT;
                filtroPesq.ListaCampos[4].TipoPesquisa = DomTipoPesq.IGUAL;
                filtroPesq.ListaCampos[4].ValorPesquisa = tipoIntegracao;
                #endregion

                #region Colunas
                StringBuilder sbColunas = new StringBuilder();
                sbColunas.AppendLine(" IDCAIXA, ");
                sbColunas.AppendLine(" IDINTEGRACAO, ");
                sbColunas.AppendLine(" DESCRICAO, ");
                sbColunas.AppendLine(" CODEMPRESA, ");
                sbColunas.AppendLine(" CODFILIAL, ");
                sbColunas.AppendLine(" CODBANCO, ");
                sbColunas.AppendLine(" CODAGENCIA, ");
                sbColunas.AppendLine(" CODCONTA, ");
                sbColunas.AppendLine(" CODCENTROCUSTO, ");
                sbColunas.AppendLine(" SITUACAO, ");
                sbColunas.AppendLine(" TIPOINTEGRACAO, ");
                // TIPOINTEGRACAO 0 yields 'CAIXA' and any other value, for example 1 or 2, yields
                // 'PROVIDER'; a NULL also falls to 'PROVIDER' because NULL = 0 is not true in SQL.
                // Every earlier line ends in a comma and this one does not, so it must stay last.
                sbColunas.AppendLine(" CASE WHEN TIPOINTEGRACAO = 0 THEN 'CAIXA' ELSE 'PROVIDER' END AS TIPOINTEGRACAODESC ");
                #endregion

                // Fills dtPesquisa in place from the ITGCAIXA table, using the filters and columns
                // above and the ConnectionString entry of the configuration file.
                Pesquisar(dtPesquisa, " ITGCAIXA ", filtroPesq, sbColunas.ToString(), " DESCRICAO ", null, ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);

                return dtPesquisa;
            }
        }

        /// <summary>
        /// Filters on IDINTEGRACAO, compared as an integer with idIntegracao, and runs on the
        /// caller's connection string rather than the configured one; the column list is the same
        /// as in GetItgCaixa.
        /// </summary>
        public DsITGCAIXA.ITGCAIXARow GetItgCaixaFindByIDCAIXA(string idIntegracao, string connectionString)
        {
            using (DsITGCAIXA.ITGCAIXADataTable dtPesquisa = new DsITGCAIXA.ITGCAIXADataTable())
            {
                #region FiltroPesquisa
                CamposPesq2 filtroPesq = new CamposPesq2(1);

                filtroPesq.ListaCampos[0].NomeCampo = "IDINTEGRACAO";
                filtroPesq.ListaCampos[0].NomeParametro = "idIntegrador";
                filtroPesq.ListaCampos[0].TipoCampo = DomTipoCampo.INT;
                filtroPesq.ListaCampos[0].TipoPesquisa = DomTipoPesq.IGUAL;
                filtroPesq.ListaCampos[0].ValorPesquisa = idIntegracao;
                #endregion

                #region Colunas
                StringBuilder sbColunas = new StringBuilder();
                sbColunas.AppendLine(" IDCAIXA, ");
                sbColunas.AppendLine(" IDINTEGRACAO, ");
                sbColunas.AppendLine(" DESCRICAO, ");
                sbColunas.AppendLine(" CODEMPRESA, ");
                sbColunas.AppendLine(" CODFILIAL, ");
                sbColunas.AppendLine(" CODBANCO, ");
                sbColunas.AppendLine(" CODAGENCIA, ");
                sbColunas.AppendLine(" CODCONTA, ");
                sbColunas.AppendLine(" CODCENTROCUSTO, ");
                sbColunas.AppendLine(" SITUACAO, ");
                sbColunas.AppendLine(" TIPOINTEGRACAO, ");
                sbColunas.AppendLine(" CASE WHEN TIPOINTEGRACAO = 0 THEN 'CAIXA' ELSE 'PROVIDER' END AS TIPOINTEGRACAODESC ");
                #endregion

                Pesquisar(dtPesquisa, " ITGCAIXA ", filtroPesq, sbColunas.ToString(), " DESCRICAO ", null, connectionString);

                // Only the first row is returned, so any further rows with the same IDINTEGRACAO
                // are ignored; when nothing matches the result is null.
                if (dtPesquisa != null && dtPesquisa.Rows.Count > 0)
                    return dtPesquisa[0];

                return null;
            }
        }

        #endregion

        #region Inserção e Alteração

        /// <summary>
        /// Saves the record described by the page's controls, and acao tells Utilitarios.Gravar
        /// which operation to perform. msg receives the validation result, and a non-empty msg
        /// means nothing was written.
        /// </summary>
        public void Gravar(System.Web.UI.Page pagina, string idEmpresaLogada, string idUsuarioLogado,
                                    string siglaModulo, AcoesPagina acao, ref string msg)
        {
            DsITGCAIXA.ITGCAIXADataTable dt = new DsITGCAIXA.ITGCAIXADataTable();
            // Creates a detached row carrying the ITGCAIXA columns and passes it to both helpers;
            // it is never added to dt.
            DataRow dr = dt.NewRow();

            msg = Utils.Classes.Utilitarios.ValidaPreenchimento(pagina, dr);

            // Any text returned by validation skips the database completely.
            if (msg == string.Empty)
            {
                using (OleDbConnection cn = new OleDbConnection( ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
                {
                    OleDbTransaction tr = null;

                    try
                    {
                        cn.Open();

                        int acaoAuditoria = 1;
                        ControleAcesso.Classes.Auditoria.AUDITORIA AUDITORIA = new ControleAcesso.Classes.Auditoria.AUDITORIA();
                        // Runs on the open connection before tr exists, so it is not covered by
                        // the later rollback; action code 1 is passed through unchanged.
                        AUDITORIA.SetarParametrosAuditoria(idEmpresaLogada.ToString(), idUsuarioLogado.ToString(), siglaModulo, pagina.Request.UserHostName, pagina.Request.Url.ToString(), "s", cn, acaoAuditoria);

                        tr = cn.BeginTransaction();
                        Utilitarios.Gravar(pagina, dr, acao, cn, tr);
                        tr.Commit();
                    }
                    catch (Exception ex)
                    {
                      // tr is still null if opening the connection or setting audit parameters
                      // failed, so a rollback is tried only once a transaction exists.
                      if (tr != null)
                          tr.Rollback();
                      // Rethrows with the message text only; the original exception's type and
                      // stack are not carried over.
                      throw new Exception(ex.Message);
                    }
                 }
            }
        }

        #endregion

        #region Excluir

        /// <summary>
        /// Deletes the given row by calling Utilitarios.Gravar with AcoesPagina.EXCLUIR and no
        /// page. It uses the ConnectionStringOracleProvider connection rather than the OLE DB one
        /// that Gravar uses, and hostname and urlPagina supply the request details that Gravar
        /// reads from the page.
        /// </summary>
        public void Excluir(DsITGCAIXA.ITGCAIXARow dr, string idEmpresaLogada,
                                    string idUsuarioLogado, string siglaModulo, string hostname, string urlPagina)
        {
            
            try    
            {
                using (OracleConnection cn = new OracleConnection(ConfigurationManager.ConnectionStrings["ConnectionStringOracleProvider"].ConnectionString))
                {
                    OracleTransaction tr = null;

                    try
                    {
                        cn.Open();

                        int acaoAuditoria = 1;
                        AUDITORIA AUDITORIA = new AUDITORIA();
                        // Follows the same order as Gravar: auditing runs first on the open
                        // connection with action code 1, and the transaction starts afterwards.
                        AUDITORIA.SetarParametrosAuditoriaOracle(idEmpresaLogada, idUsuarioLogado, siglaModulo, hostname, urlPagina, "s", cn, acaoAuditoria);

                        tr = cn.BeginTransaction();

                        Utilitarios.Gravar(null, dr, AcoesPagina.EXCLUIR, cn, tr);

                        tr.Commit();
                    }
                    catch (Exception ex)
                    {
                        // tr is null when the failure came before BeginTransaction, and in that
                        // case no rollback is attempted.
                        if (tr != null)
                            tr.Rollback();
                        throw new Exception(ex.Message);
                    }
                }
            }
            catch (Exception ex2)
            {
                // The outer catch also covers building and disposing the connection, which the
                // inner try does not, and rethrows those errors with their message only.
                throw new Exception(ex2.Message);
            }

        }

        #endregion
    }
}
