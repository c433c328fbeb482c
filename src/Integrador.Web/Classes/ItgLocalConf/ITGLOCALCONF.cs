/*
 * Reads, saves and deletes ITGLOCALCONF records using the same pattern as ITGCAIXA. Its query
 * fills a typed DsITGLOCALCONF table through Pesquisar, and GetListaItgLocalConf reuses that query
 * to build drop-down items. Gravar writes validated page input over OLE DB, while Excluir deletes
 * a given row over the Oracle provider connection. Both set audit parameters on the opened
 * connection before beginning a transaction around Utilitarios.Gravar, and both roll back if
 * anything fails.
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
using Integrador.Classes.ItgLocalConf;

namespace Integrador.Classes.ItgLocalConf
{
    public class ITGLOCALCONF
    {
        #region Consultas
        /// <summary>
        /// codigo and situacao are integer equality filters on IDLOCALCONF and SITUACAO, and
        /// descricao is a contains filter on DESCRICAO.
        /// </summary>
        public DsITGLOCALCONF.ITGLOCALCONFDataTable GetItgLocalConf(string codigo, string descricao, string situacao)
        {
            using (DsITGLOCALCONF.ITGLOCALCONFDataTable dtPesquisa = new DsITGLOCALCONF.ITGLOCALCONFDataTable())
            {
                #region FiltroPesquisa
                // Exactly three entries, so the indexes used below must stay within 0 to 2.
                CamposPesq2 filtroPesq = new CamposPesq2(3);

                filtroPesq.ListaCampos[0].NomeCampo = "IDLOCALCONF";
                filtroPesq.ListaCampos[0].NomeParametro = "codigo";
                filtroPesq.ListaCampos[0].TipoCampo = DomTipoCampo.INT;
                filtroPesq.ListaCampos[0].TipoPesquisa = DomTipoPesq.IGUAL;
                filtroPesq.ListaCampos[0].ValorPesquisa = codigo;

                filtroPesq.ListaCampos[1].NomeCampo = "DESCRICAO";
                filtroPesq.ListaCampos[1].NomeParametro = "descricao";
                filtroPesq.ListaCampos[1].TipoCampo = DomTipoCampo.STR;
                filtroPesq.ListaCampos[1].TipoPesquisa = DomTipoPesq.CONTEM;
                filtroPesq.ListaCampos[1].ValorPesquisa = descricao;

                filtroPesq.ListaCampos[2].NomeCampo = "SITUACAO";
                filtroPesq.ListaCampos[2].NomeParametro = "situacao";
                filtroPesq.ListaCampos[2].TipoCampo = DomTipoCampo.INT;
                filtroPesq.ListaCampos[2].TipoPesquisa = DomTipoPesq.IGUAL;
                filtroPesq.ListaCampos[2].ValorPesquisa = situacao;
                #endregion

                #region Colunas
                StringBuilder sbColunas = new StringBuilder();

                // SITUACAO is the only line without a trailing comma, so it must remain last.
                sbColunas.AppendLine("IDLOCALCONF, ");
                sbColunas.AppendLine("DESCRICAO, ");
                sbColunas.AppendLine("IDUSUARIOCAD, ");
                sbColunas.AppendLine("DATAHORACAD, ");
                sbColunas.AppendLine("SITUACAO ");

                #endregion

                // Fills dtPesquisa in place from ITGLOCALCONF with the filters and columns above,
                // using the ConnectionString configuration entry.
                Pesquisar(dtPesquisa, "ITGLOCALCONF", filtroPesq, sbColunas.ToString(), "DESCRICAO", null, ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);

                return dtPesquisa;
            }
        }


        /// <summary>
        /// Passes null for codigo and descricao, so situacao is the only filter value supplied. The
        /// rows that come back are turned into ListItem entries from the IDLOCALCONF and DESCRICAO
        /// columns.
        /// </summary>
        public ListItem[] GetListaItgLocalConf(string situacao)
        {
            try
            {
                return Utilitarios.MontaListaDropDown(GetItgLocalConf(null, null, situacao), "IDLOCALCONF", "DESCRICAO");
            }
            catch (Exception ex)
            {
                // Rethrows with the message text only, dropping the original exception's type and
                // stack.
                throw new Exception(ex.Message);
            }
        }

        #endregion

        #region Inserção e Alteração

        /// <summary>
        /// Validates page input into a detached ITGLOCALCONF row, in the same way as
        /// ITGCAIXA.Gravar, and writes nothing unless msg comes back empty.
        /// </summary>
        public void Gravar(System.Web.UI.Page pagina, string idEmpresaLogada, string idUsuarioLogado,
                                    string siglaModulo, AcoesPagina acao, ref string msg)
        {
            DsITGLOCALCONF.ITGLOCALCONFDataTable dt = new DsITGLOCALCONF.ITGLOCALCONFDataTable();
            DataRow dr = dt.NewRow();

            msg = Utils.Classes.Utilitarios.ValidaPreenchimento(pagina, dr);

            if (msg == string.Empty)
            {
                using (OleDbConnection cn = new OleDbConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
                {
                    OleDbTransaction tr = null;

                    try
                    {
                        cn.Open();

                        // Passes action code 5, where ITGCAIXA.Gravar passes 1; the value reaches
                        // the audit call unchanged.
                        int acaoAuditoria = 5;
                        ControleAcesso.Classes.Auditoria.AUDITORIA AUDITORIA = new ControleAcesso.Classes.Auditoria.AUDITORIA();
                        AUDITORIA.SetarParametrosAuditoria(idEmpresaLogada.ToString(), idUsuarioLogado.ToString(), 
                            siglaModulo, pagina.Request.UserHostName, pagina.Request.Url.ToString(), "s", cn, acaoAuditoria);

                        // The transaction begins only after the audit call, so that call is not
                        // covered by a rollback of tr.
                        tr = cn.BeginTransaction();
                        Utilitarios.Gravar(pagina, dr, acao, cn, tr);
                        tr.Commit();
                    }
                    catch (Exception ex)
                    {
                      // tr stays null if the failure happened before BeginTransaction, so a
                      // rollback is attempted only for a started transaction.
                      if (tr != null)
                          tr.Rollback();
                        throw new Exception(ex.Message);
                    }
                 }
            }
        }

        #endregion

        #region Excluir

        /// <summary>
        /// Deletes dr over the Oracle provider connection by calling Utilitarios.Gravar with
        /// AcoesPagina.EXCLUIR and a null page; hostname and urlPagina are passed to the audit call
        /// in place of the page request's values.
        /// </summary>
        public void Excluir(DsITGLOCALCONF.ITGLOCALCONFRow dr, string idEmpresaLogada,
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

                        // Passes action code 4, where ITGCAIXA.Excluir passes 1.
                        int acaoAuditoria = 4;
                        AUDITORIA AUDITORIA = new AUDITORIA();
                        AUDITORIA.SetarParametrosAuditoriaOracle(idEmpresaLogada, idUsuarioLogado, siglaModulo, hostname, urlPagina, "s", cn, acaoAuditoria);

                        tr = cn.BeginTransaction();

                        Utilitarios.Gravar(null, dr, AcoesPagina.EXCLUIR, cn, tr);

                        tr.Commit();
                    }
                    catch (Exception ex)
                    {
                        if (tr != null)
                            tr.Rollback();
                        throw new Exception(ex.Message);
                    }
                }
            }
            catch (Exception ex2)
            {
                // Also catches failures in building or disposing the connection, which the inner
                // try does not cover, and rethrows them with their message only.
                throw new Exception(ex2.Message);
            }

        }

        #endregion
    }
}
