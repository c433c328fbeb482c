/*
 * Loads and saves rows of the ITGSOLICITACAODET2 table for one request. GetItgSolicitacaoDet2
 * builds a single equality filter on IDSOLICITACAO and a fixed column list, then hands both to
 * READ.Pesquisar, which fills a typed DataTable ordered by NUMEROLINHA. Gravar passes a typed
 * table to Utilitarios.Gravar on a connection and transaction the caller supplies. The two methods
 * share no state and need no call order.
 */
namespace Integrador.Classes.ItgSolicitacaoDet2
{
    using System;
    using System.Data;
    using System.Data.OracleClient;
    using System.Text;
    using Utils.Classes;

    /// <summary>
    /// Implementação da classe <see cref="ITGSOLICITACAODET2" />.
    /// </summary>
    /// <seealso cref="System.Object" />
    public class ITGSOLICITACAODET2
    {
        /// <summary>
        /// Create GetItgSolicitacaoDet2 and populate by passed Id's.
        /// </summary>
        /// <param name="idSolicitacao">Parametro idSolicitacao.</param>
        /// <param name="connectionString">Banco principal.</param>
        /// <returns>Retorna a DataTable populada.</returns>
        public DsITGSOLICITACAODET2.ITGSOLICITACAODET2DataTable GetItgSolicitacaoDet2(string idSolicitacao, string connectionString)
        {
            using (DsITGSOLICITACAODET2.ITGSOLICITACAODET2DataTable dt = new DsITGSOLICITACAODET2.ITGSOLICITACAODET2DataTable())
            {
                // One search field is allocated, so index 0 is the only valid slot; a second
                // filter needs a larger count here.
                READ.CamposPesq2 cp = new READ.CamposPesq2(1);
                // The column name and the parameter name are set as separate values, each padded
                // with spaces.
                string passo = " IDSOLICITACAO ";
                cp.ListaCampos[0].NomeCampo = passo;
                passo = " IdSolicitacao ";
                cp.ListaCampos[0].NomeParametro = passo;
                // The filter is typed Int with equality, though idSolicitacao arrives as a string,
                // so the string must hold a number that can be compared as an integer.
                cp.ListaCampos[0].TipoCampo = READ.DomTipoCampo.Int;
                cp.ListaCampos[0].TipoPesquisa = READ.DomTipoPesq.Igual;
                cp.ListaCampos[0].ValorPesquisa = idSolicitacao;

                // Every column but the last ends with a comma; a new column added at the end needs
                // a comma on the line before it.
                StringBuilder sqlCampos = new StringBuilder();
                sqlCampos.AppendLine(" IDSOLICITACAO, ");
                sqlCampos.AppendLine(" IDCAIXA, ");
                sqlCampos.AppendLine(" IDPRODUTO, ");
                sqlCampos.AppendLine(" NUMEROLINHA, ");
                sqlCampos.AppendLine(" LINHA, ");
                sqlCampos.AppendLine(" BANCO, ");
                sqlCampos.AppendLine(" AGENCIA, ");
                sqlCampos.AppendLine(" CONTA, ");
                sqlCampos.AppendLine(" DATA, ");
                sqlCampos.AppendLine(" DOCUMENTO, ");
                sqlCampos.AppendLine(" DATAEFETIVA, ");
                sqlCampos.AppendLine(" CODHISTORICO, ");
                sqlCampos.AppendLine(" HISTCOMPLEMENTAR, ");
                sqlCampos.AppendLine(" VALOR, ");
                sqlCampos.AppendLine(" CONFIRMADO, ");
                sqlCampos.AppendLine(" CONCILIADO, ");
                sqlCampos.AppendLine(" CODTPDESPESA, ");
                sqlCampos.AppendLine(" CODTPRECEITA, ");
                sqlCampos.AppendLine(" CCUSTOFINANCEIRO, ");
                sqlCampos.AppendLine(" CCUSTOCONTABIL, ");
                sqlCampos.AppendLine(" TIPO, ");
                sqlCampos.AppendLine(" BANCODEST, ");
                sqlCampos.AppendLine(" AGENCIADEST, ");
                sqlCampos.AppendLine(" CONTADEST, ");
                sqlCampos.AppendLine(" CODHISTORICODEST, ");
                sqlCampos.AppendLine(" CCUSTOFINANCEIRODEST, ");
                sqlCampos.AppendLine(" CCUSTOCONTABILDEST, ");
                sqlCampos.AppendLine(" DATACREDITO, ");
                sqlCampos.AppendLine(" NUMEROAUTENTICACAO ");

                // NUMEROLINHA is passed as the ordering column, so the detail lines come back in
                // line-number order.
                Utils.Classes.READ.Pesquisar(
                    dt,
                    " ITGSOLICITACAODET2 ",
                    cp,
                    sqlCampos.ToString(),
                    " NUMEROLINHA ",
                    null,
                    connectionString);
                return dt;
            }
        }

        /// <summary>
        /// Salvar o ITGSOLICITACAODET2.
        /// </summary>
        /// <param name="dt">Parametro dataTable.</param>
        /// <param name="cnx">parametro conexão.</param>
        /// <param name="tran">parametro transação.</param>
        public void Gravar(DsITGSOLICITACAODET2.ITGSOLICITACAODET2DataTable dt, OracleConnection cnx, OracleTransaction tran)
        {
            try
            {
                // The caller's connection and transaction are passed through, so committing or
                // rolling back stays with the caller.
                Utilitarios.Gravar(dt, cnx, tran);
            }
            catch (Exception Ex)
            {
                // The exception is replaced by a plain Exception that carries only the original
                // message.
                throw new Exception(Ex.Message);
            }
        }
    }
}
