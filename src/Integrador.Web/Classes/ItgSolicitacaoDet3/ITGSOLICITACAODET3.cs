/*
 * Reads and saves rows of the ITGSOLICITACAODET3 table through shared helpers. Reading builds an
 * equality filter on IDSOLICITACAO and a fixed column list, then has READ.Pesquisar fill a typed
 * DataTable; saving hands a typed table to Utilitarios.Gravar with the caller's connection and
 * transaction.
 */
using System;
using System.Text;
using Utils.Classes;
using System.Data.OracleClient;
using Integrador.Classes.ItgSolicitacaoDet3;

namespace Integrador.Classes.ItgSolicitacaoDet3
{
    public class ITGSOLICITACAODET3
    {
        public DsITGSOLICITACAODET3.ITGSOLICITACAODET3_CONSULTADataTable GetItgSolicitacaoDet3(string idSolicitacao, string connectionString)
        {
            using (var dt = new DsITGSOLICITACAODET3.ITGSOLICITACAODET3_CONSULTADataTable())
            {
                // Sized for one criterion, so only index 0 is filled below.
                Utils.Classes.READ.CamposPesq2 pesq = new Utils.Classes.READ.CamposPesq2(1);
                // Matches IDSOLICITACAO equal to idSolicitacao, compared as a string.
                pesq.ListaCampos[0].NomeCampo = " IDSOLICITACAO ";
                pesq.ListaCampos[0].NomeParametro = " IdSolicitacao ";
                pesq.ListaCampos[0].TipoCampo = Utils.Classes.READ.DomTipoCampo.String;
                pesq.ListaCampos[0].TipoPesquisa = Utils.Classes.READ.DomTipoPesq.Igual;
                pesq.ListaCampos[0].ValorPesquisa = idSolicitacao;

                StringBuilder campos = new StringBuilder();
                // Built over three AppendLine calls, so the column list carries line breaks
                // between groups.
                campos.AppendLine(" IDSOLICITACAO, SEQREMESSA, SEQLINHA, DATAARQUIVO, CODBANCO, NOMEBANCO, CODCEDENTE, NOMECEDENTE, CODAGENCIA, CODCARTEIRA, CODCONTACORRENTE, "); 
                campos.AppendLine(" NOSSONUMERO, NOSSONUMERODIG, DATAEMISSAO, DATAVENCIMENTO, NUMERODOC, VALOR, INSTRUCAO1, INSTRUCAO2, MENSAGEM1, ");
                campos.AppendLine(" MENSAGEM2, IDPROVIDER, NOMEPROVIDER, CPFCNPJ, ENDERECO, CEP, CEPSUFIXO, LINHA ");
                
                Utils.Classes.READ.Pesquisar(dt, " ITGSOLICITACAODET3 ", pesq, campos.ToString(), "SEQLINHA", null, connectionString);

                return dt;
            }
        }

        public void Gravar(DsITGSOLICITACAODET3.ITGSOLICITACAODET3DataTable dt, OracleConnection cnx, OracleTransaction tran)
        {
            try
            {
                // The caller owns the connection and transaction, so committing or rolling back
                // stays with the caller.
                Utilitarios.Gravar(dt, cnx, tran);
            }
            catch (Exception ex){

                // Only the original message is carried into the new exception.
                throw new Exception(ex.Message);
            }
        }

    }
}
