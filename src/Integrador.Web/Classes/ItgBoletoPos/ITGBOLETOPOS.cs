/*
 * Queries, saves and cancels boleto records in an Oracle database, with each save or cancel
 * running inside a transaction. GetItgBoleto turns its string filters into a field list for
 * READ.Pesquisar, together with a column list and a join clause, and returns the filled typed
 * table. Gravar and Cancelar share the same write order: open the connection, set audit parameters
 * on it, begin a transaction, write the row through Utilitarios.Gravar, call a stored procedure,
 * then commit. If any step fails, the transaction is rolled back when it exists, and the exception
 * is rethrown with only the original message.
 */
using ControleAcesso.Classes.Auditoria;
using System;
using System.Configuration;
using System.Data;
using System.Data.OracleClient;
using System.Text;
using System.Web.UI;
using Utils.Classes;

namespace Integrador.Classes.ItgBoletoPos
{
    /// <summary>
    /// Holds no state; every method opens its own connection or query, so one instance can be
    /// reused freely.
    /// </summary>
    public class ITGBOLETOPOS
    {
        /// <summary>
        /// Each filter is a string, and READ.Pesquisar receives all of them, including those the
        /// caller leaves blank; results are ordered by launch date, newest first.
        /// </summary>
        public DsITGBOLETOPOS.ITGBOLETOPOSDataTable GetItgBoleto(string codigo, 
            string nossoNumero, 
            string numeroDoc, 
            string idLocalConf, 
            string idPromotor,
            string idOperador, 
            string situacao, 
            string dataLancIni, 
            string dataLancFim,
            string somenteValoresDivergentes,
            string dataDocIni,
            string dataDocFim)
        {
            using (DsITGBOLETOPOS.ITGBOLETOPOSDataTable dt = new DsITGBOLETOPOS.ITGBOLETOPOSDataTable())
            {
                // The size of 9 must match the number of ListaCampos slots filled below, indexes 0
                // to 8; adding a filter means raising this count.
                READ.CamposPesq2 campos = new READ.CamposPesq2(9);
                campos.ListaCampos[0].NomeCampo = "B.IDBOLETO";
                campos.ListaCampos[0].NomeParametro = "idBoleto";
                campos.ListaCampos[0].TipoCampo = READ.DomTipoCampo.Numeric;
                campos.ListaCampos[0].TipoPesquisa = READ.DomTipoPesq.IgualA;
                campos.ListaCampos[0].ValorPesquisa = codigo;

                campos.ListaCampos[1].NomeCampo = "B.NOSSONUMERO";
                campos.ListaCampos[1].NomeParametro = "nossoNumero";
                campos.ListaCampos[1].TipoCampo = READ.DomTipoCampo.Char;
                campos.ListaCampos[1].TipoPesquisa = READ.DomTipoPesq.IgualA;
                campos.ListaCampos[1].ValorPesquisa = nossoNumero;

                campos.ListaCampos[2].NomeCampo = "B.NUMERODOC";
                campos.ListaCampos[2].NomeParametro = "numeroDoc";
                campos.ListaCampos[2].TipoCampo = READ.DomTipoCampo.Char;
                campos.ListaCampos[2].TipoPesquisa = READ.DomTipoPesq.IgualA;
                campos.ListaCampos[2].ValorPesquisa = numeroDoc;

                campos.ListaCampos[3].NomeCampo = "B.IDLOCALCONF";
                campos.ListaCampos[3].NomeParametro = "idlocalConf";
                campos.ListaCampos[3].TipoCampo = READ.DomTipoCampo.Numeric;
                campos.ListaCampos[3].TipoPesquisa = READ.DomTipoPesq.IgualA;
                campos.ListaCampos[3].ValorPesquisa = idLocalConf;

                campos.ListaCampos[4].NomeCampo = "B.IDPROMOTOR";
                campos.ListaCampos[4].NomeParametro = "idpromotor";
                campos.ListaCampos[4].TipoCampo = READ.DomTipoCampo.Numeric;
                campos.ListaCampos[4].TipoPesquisa = READ.DomTipoPesq.IgualA;
                campos.ListaCampos[4].ValorPesquisa = idPromotor;

                campos.ListaCampos[5].NomeCampo = "B.IDOPERADOR";
                campos.ListaCampos[5].NomeParametro = "idOperador";
                campos.ListaCampos[5].TipoCampo = READ.DomTipoCampo.Numeric;
                campos.ListaCampos[5].TipoPesquisa = READ.DomTipoPesq.IgualA;
                campos.ListaCampos[5].ValorPesquisa = idOperador;

                campos.ListaCampos[6].NomeCampo = "B.SITUACAO";
                campos.ListaCampos[6].NomeParametro = "situacao";
                campos.ListaCampos[6].TipoCampo = READ.DomTipoCampo.Numeric;
                campos.ListaCampos[6].TipoPesquisa = READ.DomTipoPesq.IgualA;
                campos.ListaCampos[6].ValorPesquisa = situacao;

                // TRUNC drops the time of day, so a range ending on a given day still includes
                // records launched later that same day.
                campos.ListaCampos[7].NomeCampo = "TRUNC(B.DATALANC)";
                campos.ListaCampos[7].NomeParametro = "dataLanc";
                campos.ListaCampos[7].TipoCampo = READ.DomTipoCampo.DateTime;
                campos.ListaCampos[7].TipoPesquisa = READ.DomTipoPesq.Entre;
                campos.ListaCampos[7].ValorPesquisa = dataLancIni;
                campos.ListaCampos[7].ValorPesquisaFinal = dataLancFim;

                campos.ListaCampos[8].NomeCampo = "TRUNC(B.DATADOC)";
                campos.ListaCampos[8].NomeParametro = "dataDoc";
                campos.ListaCampos[8].TipoCampo = READ.DomTipoCampo.DateTime;
                campos.ListaCampos[8].TipoPesquisa = READ.DomTipoPesq.Entre;
                campos.ListaCampos[8].ValorPesquisa = dataDocIni;
                campos.ListaCampos[8].ValorPesquisaFinal = dataDocFim;

                StringBuilder c = new StringBuilder();
                c.AppendLine("B.IDBOLETO, ");
                c.AppendLine("B.IDLOCALCONF, ");
                c.AppendLine("B.IDOPERADOR, ");
                c.AppendLine("B.IDPROMOTOR, ");
                c.AppendLine("B.IDCEDENTE, ");
                c.AppendLine("B.NOSSONUMERO, ");
                c.AppendLine("B.NUMERODOC, ");
                c.AppendLine("B.VALOR, ");
                c.AppendLine("B.VALORCONF, ");
                // Computed in SQL as confirmed minus document value, so VALOR 100 and VALORCONF 95
                // give VALORDIF -5, and a negative result means less was confirmed than billed.
                c.AppendLine("B.VALORCONF - B.VALOR AS VALORDIF, ");
                c.AppendLine("B.DATADOC, ");
                c.AppendLine("B.DATALANC, ");
                c.AppendLine("B.IDUSUARIOLANC, ");
                c.AppendLine("B.SITUACAO, ");
                c.AppendLine("P.NOMEPROMOTOR, ");
                c.AppendLine("L.DESCRICAO AS LOCALCONF, ");
                c.AppendLine("U.NOMECOMPLETO AS NOMEOPERADOR, ");
                // Only 0 and 1 are named explicitly, so any other SITUACAO value, including NULL,
                // is shown as 'Baix.'.
                c.AppendLine("CASE WHEN B.SITUACAO = 0 THEN 'Canc.' WHEN B.SITUACAO = 1 THEN 'Lanc.' ELSE 'Baix.' END AS SITUACAODESC, ");
                c.AppendLine("GETITGBOLETOPOSRECIBO(B.IDBOLETO) AS NUMRECIBO, ");
                c.AppendLine("B.NUMSANGRIA ");

                StringBuilder d = new StringBuilder();
                // Every join is INNER, so a boleto with no matching promoter, confirmation
                // location, operator or operator user is left out of the results.
                d.AppendLine("ITGBOLETOPOS B ");
                d.AppendLine("INNER JOIN ITGPROMOTOR P ON B.IDPROMOTOR = P.IDPROMOTOR ");
                d.AppendLine("INNER JOIN ITGLOCALCONF L ON B.IDLOCALCONF = L.IDLOCALCONF ");
                d.AppendLine("INNER JOIN ITGOPERADOR O ON B.IDOPERADOR = O.IDOPERADOR ");
                d.AppendLine("INNER JOIN USUARIO U ON O.IDUSUARIO = U.IDUSUARIO ");

                // Only the exact string "1" adds the divergence condition; any other value,
                // including null, passes null and returns all matching rows.
                READ.Pesquisar(dt, d.ToString(), campos, c.ToString(), "B.DATALANC DESC",
                    somenteValoresDivergentes == "1" ? "B.VALOR <> B.VALORCONF" : null,
                  ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);

                return dt;
            }
        }

        /// <summary>
        /// The row written is a fresh, empty row of the typed table, which ValidaPreenchimento
        /// receives with the page; prs_id and pp_code are used only on Alterar, as procedure
        /// parameters.
        /// </summary>
        public void Gravar(System.Web.UI.Page pagina,
          string idEmpresaLogada,
          string idUsuarioLogado,
          string siglaModulo,
          AcoesPagina acao, 
          decimal prs_id,
          decimal pp_code,
          string valDoc,
          string valConf,
          bool checkDif,
          ref string msg)
        {
            DsITGBOLETOPOS.ITGBOLETOPOSDataTable dt = new DsITGBOLETOPOS.ITGBOLETOPOSDataTable();
            DataRow dr = dt.NewRow();
            // An empty message means validation passed; any other text is left in msg for the
            // caller and nothing is written.
            msg = Utilitarios.ValidaPreenchimento(pagina, dr);
            if (msg == string.Empty)
            {
                // The comparison is on the raw strings, so "10,00" and "10" count as different.
                // The caller must set checkDif to confirm a difference, and the check applies only
                // when altering.
                if (valDoc != valConf && !checkDif && acao == AcoesPagina.Alterar) { msg = "Valores Diferentes! Por Favor confirmar que está ciente da diferença."; return; }
                using (OracleConnection oracleConnection = new OracleConnection(ConfigurationManager.ConnectionStrings["ConnectionStringOracleProvider"].ConnectionString))
                {
                    OracleTransaction oracleTransaction = null;
                    try
                    {
                        oracleConnection.Open();
                        int totalTables = 7;
                        AUDITORIA _Auditoria = new AUDITORIA();
                        // Audit parameters are set on the open connection before the transaction
                        // begins, so the writes that follow run with them in place.
                        _Auditoria.SetarParametrosAuditoriaOracle(idEmpresaLogada.ToString(), idUsuarioLogado.ToString(), siglaModulo, pagina.Request.UserHostName, pagina.Request.Url.ToString(), "s", oracleConnection, totalTables);
                        oracleTransaction = oracleConnection.BeginTransaction();
                        // The returned identifier links the procedure call below to the row just
                        // written. Both share the transaction, so neither is kept unless the
                        // commit is reached.
                        string idBoleto = Utilitarios.Gravar(pagina, dr, acao, oracleConnection, oracleTransaction);
                        if (acao == AcoesPagina.Alterar)
                        {
                            using (OracleCommand oracleCommand = new OracleCommand())
                            {
                                try
                                {
                                    oracleCommand.CommandType = CommandType.StoredProcedure;
                                    oracleCommand.CommandText = "SPMNTITGBOLETOPOSPRODATA";
                                    oracleCommand.Connection = oracleConnection;
                                    oracleCommand.Transaction = oracleTransaction;
                                    oracleCommand.Parameters.Clear();
                                    oracleCommand.Parameters.Add("vIDBOLETO", OracleType.Number).Direction = ParameterDirection.Input;
                                    oracleCommand.Parameters.Add("vPRS_ID", OracleType.Number).Direction = ParameterDirection.Input;
                                    oracleCommand.Parameters.Add("vPP_CODE", OracleType.Number).Direction = ParameterDirection.Input;
                                    oracleCommand.Parameters.Add("vVALOR", OracleType.Number).Direction = ParameterDirection.Input;
                                    oracleCommand.Parameters["vIDBOLETO"].Value = idBoleto;
                                    oracleCommand.Parameters["vPRS_ID"].Value = prs_id;
                                    oracleCommand.Parameters["vPP_CODE"].Value = pp_code;
                                    // Converted using the current thread culture, so valConf must
                                    // use that culture's decimal separator. A non-numeric value
                                    // throws and rolls back the row written above.
                                    oracleCommand.Parameters["vVALOR"].Value = Convert.ToDecimal(valConf);
                                    oracleCommand.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception(ex.Message);
                                }
                            }
                        }
                        // Reached only after the row write and, when altering, the procedure both
                        // succeed without throwing.
                        oracleTransaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // If Open or the audit setup fails before BeginTransaction, the
                        // transaction is still null here, so there is nothing to roll back.
                        if (oracleTransaction != null)
                            oracleTransaction.Rollback();
                        // Only the message is carried over; the original exception type is not
                        // kept.
                        throw new Exception(ex.Message);
                    }
                }
            }            
        }

        /// <summary>
        /// Cancels by deleting the given row through Utilitarios.Gravar with Excluir, then running
        /// the cancel procedure on its IDBOLETO. Both steps run in one transaction.
        /// </summary>
        public void Cancelar(DsITGBOLETOPOS.ITGBOLETOPOSRow dr,
            string idEmpresaLogada, 
            string idUsuarioLogado,
            string siglaModulo,
            string hostname,
            string urlPagina)
        {
            try
            {
                using (OracleConnection oracleConnection = new OracleConnection(ConfigurationManager.ConnectionStrings["ConnectionStringOracleProvider"].ConnectionString))
                {
                    OracleTransaction oracleTransaction = null;
                    try
                    {
                        oracleConnection.Open();
                        int totalTables = 7;
                        AUDITORIA _Auditoria = new AUDITORIA();
                        // Takes the host name and URL as plain strings, so it can run without a
                        // page; Gravar reads them from the page request instead.
                        _Auditoria.SetarParametrosAuditoriaOracle(idEmpresaLogada, idUsuarioLogado, siglaModulo, hostname, urlPagina, "s", oracleConnection, totalTables);
                        oracleTransaction = oracleConnection.BeginTransaction();
                        // No page is passed here; only the typed row and the Excluir action drive
                        // the write.
                        Utilitarios.Gravar(null, dr, AcoesPagina.Excluir, oracleConnection, oracleTransaction);
                        using (OracleCommand oracleCommand = new OracleCommand())
                        {
                            try
                            {
                                oracleCommand.CommandType = CommandType.StoredProcedure;
                                oracleCommand.CommandText = "SPMNTITGBOLETOPOSPRODATACANC";
                                oracleCommand.Connection = oracleConnection;
                                oracleCommand.Transaction = oracleTransaction;
                                oracleCommand.Parameters.Clear();
                                oracleCommand.Parameters.Add("vIDBOLETO", OracleType.Number).Direction = ParameterDirection.Input;
                                // Read from the row passed in; the value returned by
                                // Utilitarios.Gravar is not used.
                                oracleCommand.Parameters["vIDBOLETO"].Value = dr.IDBOLETO;
                                oracleCommand.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                throw new Exception(ex.Message);
                            }
                        }
                        oracleTransaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // The transaction is null when Open or audit setup failed before
                        // BeginTransaction, so there is nothing to roll back.
                        if (oracleTransaction != null)
                            oracleTransaction.Rollback();
                        throw new Exception(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer catch rethrows again with only the message, so errors from connection
                // disposal surface the same way as errors from the inner steps.
                throw new Exception(ex.Message);
            }
        }
    }
}
