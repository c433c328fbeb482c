/*
 * Reads and saves rows of ITGSOLICITACAODET5 in Oracle. The read filters by one request id, joins
 * the header table for its start date and orders by SEQLINHA. The save passes a typed table to a
 * shared helper under the caller's connection and transaction.
 */
using System;
using System.Data.OracleClient;
using System.Text;
using Utils.Classes;
using Utils;

namespace Integrador.Classes.ItgSolicitacaoDet5
{
    public class ITGSOLICITACAODET5
    {
        public DsITGSOLICITACAODET5.ITGSOLICITACAODET5_CONSULTADataTable GetItgSolicitacaoDet5(string idSolicitacao, string connectionString)
        {

            using (DsITGSOLICITACAODET5.ITGSOLICITACAODET5_CONSULTADataTable dt
                = new DsITGSOLICITACAODET5.ITGSOLICITACAODET5_CONSULTADataTable())
            {
                // Sized for one search field, a numeric equality on D.IDSOLICITACAO.
                Utils.Classes.READ.CamposPesq2 pesquisa = new Utils.Classes.READ.CamposPesq2(1);
                pesquisa.ListaCampos[0].NomeCampo = "D.IDSOLICITACAO ";
                pesquisa.ListaCampos[0].NomeParametro = " IdSolicitacao ";
                pesquisa.ListaCampos[0].TipoCampo = Utils.Classes.READ.DomTipoCampo.Numerico;
                pesquisa.ListaCampos[0].TipoPesquisa = Utils.Classes.READ.DomTipoPesq.Igual;
                pesquisa.ListaCampos[0].ValorPesquisa = idSolicitacao;

                StringBuilder camposSelecao = new StringBuilder();
                StringBuilder tabelasRelacionadas = new StringBuilder();

                // DATAREF comes from the joined ITGSOLICITACAO row, so the inner join drops detail
                // rows that have no matching header.
                camposSelecao.AppendLine("D.IDSOLICITACAO, D.SEQRETORNO, D.SEQLINHA, D.IDBOLETOPOS, D.LINHA, S.DATAINICIAL AS DATAREF ");
                tabelasRelacionadas.AppendLine("ITGSOLICITACAODET5 D ");
                tabelasRelacionadas.AppendLine("INNER JOIN ITGSOLICITACAO S ON D.IDSOLICITACAO = S.IDSOLICITACAO ");

                Utils.Classes.READ.Pesquisar(
                    dt, tabelasRelacionadas.ToString(), pesquisa, camposSelecao.ToString(), "SEQLINHA", sDescCampoOrTabFilho: null, stringConncection: connectionString);

                return dt;
            }

        }

        /// <summary>
        /// Commit or rollback is left to whoever owns tran.
        /// </summary>
        public void Gravar(DsITGSOLICITACAODET5.ITGSOLICITACAODET5DataTable dt, OracleConnection cnx, OracleTransaction tran)
        {
            try
            {
                Utilitarios.Gravar(dt, cnx, tran);
                
            }
            catch (Exception err)
            {
                // The new exception carries only the original message, without the original
                // exception as its inner exception.
                throw new Exception(err.Message);
            }

        }

    }

}
