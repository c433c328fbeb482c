/*
 * Reads the detail rows of one solicitation from the ITGSOLICITACAODET6 table into a typed data
 * table, and writes a typed data table back through an Oracle connection and transaction supplied
 * by the caller. Reading and writing use different typed tables and share no state.
 */
using System;
using Utils.Classes;
using System.Text;
using System.Data.OracleClient;

namespace Integrador.Classes.ItgSolicitacaoDet6
{
    public class ITGSOLICITACAODET6
    {
        public DsITGSOLICITACAODET6.ITGSOLICITACAODET6_CONSULTADataTable GetItgSolicitacaoDet6(string idSolicitacao, string connectionString)
        {
            using (DsITGSOLICITACAODET6.ITGSOLICITACAODET6_CONSULTADataTable dt = new DsITGSOLICITACAODET6.ITGSOLICITACAODET6_CONSULTADataTable())
            {
                // A single search criterion matches IDSOLICITACAO by equality, treated as numeric,
                // against idSolicitacao.
                READ.CamposPesq2 camposPesq = new READ.CamposPesq2(1);
                camposPesq.ListaCampos[0].NomeCampo = " IDSOLICITACAO ";
                camposPesq.ListaCampos[0].NomeParametro = " IdSolicitacao ";
                camposPesq.ListaCampos[0].TipoCampo = READ.DomTipoCampo.NUMERIC;
                camposPesq.ListaCampos[0].TipoPesquisa = READ.DomTipoPesq.IGUAL;
                camposPesq.ListaCampos[0].ValorPesquisa = idSolicitacao;

                StringBuilder sb = new StringBuilder();
                // The select list is built over three lines and passed to READ.Pesquisar as one
                // string.
                sb.AppendLine(" IDSOLICITACAO, SEQREMESSA, SEQLINHA, DATAARQUIVO, CODBANCO, NOMEBANCO, CODCEDENTE, NOMECEDENTE, CODAGENCIA, CODCARTEIRA, CODCONTACORRENTE, DIGCONTACORRENTE, ");
                sb.AppendLine(" NOSSONUMERO, NOSSONUMERODIG, DATAEMISSAO, DATAVENCIMENTO, NUMERODOC, VALOR, INSTRUCAO1, INSTRUCAO2, MENSAGEM1, ");
                sb.AppendLine(" MENSAGEM2, IDPROVIDER, NOMEPROVIDER, CPFCNPJ, ENDERECO, CEP, CEPSUFIXO, LINHA ");
                READ.Pesquisar(dt, " ITGSOLICITACAODET6 ", camposPesq, sb.ToString(), "SEQLINHA", null, connectionString);
                return dt;
            }
        }

        public void Gravar(DsITGSOLICITACAODET6.ITGSOLICITACAODET6DataTable dt, OracleConnection cnx, OracleTransaction tran)
        {
            try
            {
                // The write runs on the caller's connection and transaction, and no connection is
                // opened here.
                Utilitarios.Gravar(dt, cnx, tran);
            }
            catch (Exception e)
            {
                // Callers get a plain Exception with only the original message, not the original
                // exception type.
                throw new Exception(e.Message);
            }
        }
    }
}
