/*
 * Reads rows of the ITGPROCESSAMENTO table into a typed DataTable through READ.Pesquisar, either
 * all rows or only those matching one IDSOLICITACAO, and passes a row to Utilitarios.Gravar to be
 * saved. The save method uses the caller's open connection and transaction, so commit and rollback
 * stay with the caller. Each method catches any exception and throws a new Exception that keeps
 * only the message.
 */
using System;
using System.Data.OracleClient;
using Utils.Classes;
using static Utils.Classes.READ;

namespace Integrador.Classes.ItgProcessamento
{
    public class ITGPROCESSAMENTO
    {
        public DsITGPROCESSAMENTO.ITGPROCESSAMENTODataTable GetItgProcessamento(string connectionString)
        {
            try
            {
                using (DsITGPROCESSAMENTO.ITGPROCESSAMENTODataTable dt = new DsITGPROCESSAMENTO.ITGPROCESSAMENTODataTable())
                {
                    // A CamposPesq2 with zero fields passes no filter, so every row is read.
                    CamposPesq2 campos = new CamposPesq2(0);
                    READ.Pesquisar(dt, " ITGPROCESSAMENTO ", campos, " IDPROCESSAMENTO, IDSOLICITACAO ", " IDPROCESSAMENTO ", null, connectionString);
                    return dt;
                }
            }
            catch (Exception E)
            {
                throw new Exception(E.Message);
            }
        }

        public DsITGPROCESSAMENTO.ITGPROCESSAMENTORow GetItgProcessamentoFindByIdSolicitacao(string idSolicitacao, string connectionString)
        {
            try
            {
                using (DsITGPROCESSAMENTO.ITGPROCESSAMENTODataTable dt = new DsITGPROCESSAMENTO.ITGPROCESSAMENTODataTable())
                {
                    // One filter field: IDSOLICITACAO must equal idSolicitacao, bound as a string
                    // parameter.
                    CamposPesq2 campos = new CamposPesq2(1);
                    campos.ListaCampos[0].NomeCampo = "IDSOLICITACAO";
                    campos.ListaCampos[0].NomeParametro = "idSolicitacao";
                    campos.ListaCampos[0].TipoCampo = DomTipoCampo.String;
                    campos.ListaCampos[0].TipoPesquisa = DomTipoPesq.Igual;
                    campos.ListaCampos[0].ValorPesquisa = idSolicitacao;
                    READ.Pesquisar(dt, " ITGPROCESSAMENTO ", campos, " IDPROCESSAMENTO, IDSOLICITACAO ", " IDPROCESSAMENTO ", null, connectionString);
                    // Only the first matching row is returned. With no match the index fails, and
                    // the catch rethrows that as a plain Exception.
                    return dt[0];
                }
            }
            catch (Exception E)
            {
                throw new Exception(E.Message);
            }
        }

        public String Gravar(DsITGPROCESSAMENTO.ITGPROCESSAMENTORow dr, AcoesPagina acao, OracleConnection cnx, OracleTransaction tran)
        {
            try
            {
                // The string result of Utilitarios.Gravar is returned unchanged.
                return Utilitarios.Gravar(null, dr, acao, cnx, tran);
            }
            catch (Exception E)
            {
                throw new Exception(E.Message);
            }
        }
    }

}
