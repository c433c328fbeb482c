/*
 * Declares ITGSOLICITACAODET2 with the same columns and the same composite key (IDSOLICITACAO plus
 * NUMEROLINHA) as ITGSOLICITACAODET1, but as its own table type and without a serialization
 * constructor. The row class exposes IDSOLICITACAO, IDCAIXA and VALOR.
 */
namespace Integrador.Classes.ItgSolicitacaoDet2
{
    using System.Data;

    /// <summary>Typed DataSet of ITGSOLICITACAODET2: the columns the module reads and writes, the key, the members the code calls.</summary>
    public partial class DsITGSOLICITACAODET2 : DataSet
    {
        public class ITGSOLICITACAODET2DataTable : TabelaTipada<ITGSOLICITACAODET2Row>
        {
            /// <summary>
            /// Both key columns refuse DBNull, so NUMEROLINHA must be set on a row before it is
            /// added.
            /// </summary>
            public ITGSOLICITACAODET2DataTable() : base("ITGSOLICITACAODET2", "IDSOLICITACAO:N IDCAIXA:N IDPRODUTO:N NUMEROLINHA:N LINHA:S BANCO:N AGENCIA:S CONTA:S DATA:D DOCUMENTO:S DATAEFETIVA:D CODHISTORICO:N HISTCOMPLEMENTAR:S VALOR:N CONFIRMADO:S CONCILIADO:S CODTPDESPESA:N CODTPRECEITA:N CCUSTOFINANCEIRO:S CCUSTOCONTABIL:S TIPO:S BANCODEST:N AGENCIADEST:S CONTADEST:S CODHISTORICODEST:N CCUSTOFINANCEIRODEST:S CCUSTOCONTABILDEST:S DATACREDITO:D NUMEROAUTENTICACAO:S", "IDSOLICITACAO", "NUMEROLINHA") { }
        }

        public class ITGSOLICITACAODET2Row : DataRow
        {
            internal ITGSOLICITACAODET2Row(DataRowBuilder builder) : base(builder) { }
            public decimal IDSOLICITACAO { get => (decimal)this["IDSOLICITACAO"]; set => this["IDSOLICITACAO"] = value; }
            public decimal IDCAIXA { get => (decimal)this["IDCAIXA"]; set => this["IDCAIXA"] = value; }
            /// <summary>
            /// Throws InvalidCastException when VALOR holds DBNull.
            /// </summary>
            public decimal VALOR { get => (decimal)this["VALOR"]; set => this["VALOR"] = value; }
        }
    }
}
