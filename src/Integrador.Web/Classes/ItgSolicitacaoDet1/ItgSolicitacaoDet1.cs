/*
 * Reads and writes rows of the ITGSOLICITACAODET1 table through helpers in Utils.Classes.
 * GetItgSolicitacaoDet1 builds a single equality filter on IDSOLICITACAO and a fixed column list.
 * It passes these, with NUMEROLINHA and the "ConnectionString" configuration entry, to
 * READ.Pesquisar along with the typed DataTable it then returns. Gravar hands a typed table to
 * Utilitarios.Gravar on a connection and transaction that the caller supplies.
 */
using System;
using System.Data;
using System.Configuration;
using System.Data.OracleClient;
using System.Text;
using Utils.Classes;

namespace Integrador.Classes.ItgSolicitacaoDet1
{
    public class ITGSOLICITACAODET1
    {
       
        public DsITGSOLICITACAODET1.ITGSOLICITACAODET1DataTable GetItgSolicitacaoDet1(string idSolicitacao)
        {
            using (DsITGSOLICITACAODET1.ITGSOLICITACAODET1DataTable dtb = new DsITGSOLICITACAODET1.ITGSOLICITACAODET1DataTable())
            {
                #region Configuracao dos campos de pesquisa
                // The argument 1 goes with the single search entry filled at index 0 below.
                READ.CamposPesq2 cpLista = new Utils.Classes.READ.CamposPesq2(1);

                cpLista.ListaCampos[0].NomeCampo = " IDSOLICITACAO ";
                cpLista.ListaCampos[0].NomeParametro = " IdSolicitacao ";
                cpLista.ListaCampos[0].TipoCampo = READ.DomTipoCampo.Numero;
                cpLista.ListaCampos[0].TipoPesquisa = READ.DomTipoPesq.Igual;
                // The id arrives as a string while TipoCampo marks the column as numeric, so
                // turning the text into a number is left to READ.Pesquisar.
                cpLista.ListaCampos[0].ValorPesquisa = idSolicitacao;
                #endregion

                // The columns form one comma-separated fragment, one per line, and the last line
                // has no trailing comma. A column added at the end needs a comma on the line
                // before it.
                StringBuilder selectPersonalizado = new StringBuilder();
                selectPersonalizado.AppendLine(" IDSOLICITACAO, ");
                selectPersonalizado.AppendLine(" IDCAIXA, ");
                selectPersonalizado.AppendLine(" IDPRODUTO, ");
                selectPersonalizado.AppendLine(" NUMEROLINHA, ");
                selectPersonalizado.AppendLine(" LINHA, ");
                selectPersonalizado.AppendLine(" BANCO, ");
                selectPersonalizado.AppendLine(" AGENCIA, ");
                selectPersonalizado.AppendLine(" CONTA, ");
                selectPersonalizado.AppendLine(" DATA, ");
                selectPersonalizado.AppendLine(" DOCUMENTO, ");
                selectPersonalizado.AppendLine(" DATAEFETIVA, ");
                selectPersonalizado.AppendLine(" CODHISTORICO, ");
                selectPersonalizado.AppendLine(" HISTCOMPLEMENTAR, ");
                selectPersonalizado.AppendLine(" VALOR, ");
                selectPersonalizado.AppendLine(" CONFIRMADO, ");
                selectPersonalizado.AppendLine(" CONCILIADO, ");
                selectPersonalizado.AppendLine(" CODTPDESPESA, ");
                selectPersonalizado.AppendLine(" CODTPRECEITA, ");
                selectPersonalizado.AppendLine(" CCUSTOFINANCEIRO, ");
                selectPersonalizado.AppendLine(" CCUSTOCONTABIL, ");
                selectPersonalizado.AppendLine(" TIPO, ");
                selectPersonalizado.AppendLine(" BANCODEST, ");
                selectPersonalizado.AppendLine(" AGENCIADEST, ");
                selectPersonalizado.AppendLine(" CONTADEST, ");
                selectPersonalizado.AppendLine(" CODHISTORICODEST, ");
                selectPersonalizado.AppendLine(" CCUSTOFINANCEIRODEST, ");
                selectPersonalizado.AppendLine(" CCUSTOCONTABILDEST, ");
                selectPersonalizado.AppendLine(" DATACREDITO, ");
                selectPersonalizado.AppendLine(" NUMEROAUTENTICACAO ");

                // The read gets only a connection string from configuration, so it does not share
                // the connection or transaction that Gravar is given.
                Utils.Classes.READ.Pesquisar(dtb, " ITGSOLICITACAODET1 " , cpLista, selectPersonalizado.ToString(),
                                                 " NUMEROLINHA ", null, ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);
                return dtb;
            }
        }
       
        /// <summary>
        /// Nothing here opens, commits or rolls back, so the caller owns cnx and tran and decides
        /// whether the write is kept.
        /// </summary>
        public void Gravar(Integrador.Classes.ItgSolicitacaoDet1.DsITGSOLICITACAODET1.ITGSOLICITACAODET1DataTable dt,
                                                    Utils.Classes.AcoesPagina acao,
                                                    System.Data.OracleClient.OracleConnection cnx,
                                                    System.Data.OracleClient.OracleTransaction tran)
        {
            try
            {
                #region O nome da tabela deve ser o mesmo nome do DataTable.
                Utils.Classes.Utilitarios.Gravar(dt, cnx, tran);
                #endregion
            }
            catch (Exception ex)
            {
                // Only the message is carried over, so callers see a plain Exception without the
                // original type, inner exception or stack trace.
                throw new Exception(ex.Message);
            }

        }
     
        
    }
}
