/*
 * Declares the twenty-nine ITGSOLICITACAODET1 columns, keyed on IDSOLICITACAO plus NUMEROLINHA, so
 * each line number is unique within one IDSOLICITACAO. The row class exposes only IDSOLICITACAO,
 * IDCAIXA and VALOR; the rest are read by name.
 */
namespace Integrador.Classes.ItgSolicitacaoDet1
{
    using System.Data;

    /// <summary>Typed DataSet of ITGSOLICITACAODET1: the columns the module reads and writes, the key, the members the code calls.</summary>
    public partial class DsITGSOLICITACAODET1 : DataSet
    {
        /// <summary>
        /// Serializable together with the protected constructor below, so the table can be rebuilt
        /// from serialized data through TabelaTipada's matching constructor. That path takes its
        /// columns from the serialized data, not from the column list.
        /// </summary>
        [System.Serializable]
        public class ITGSOLICITACAODET1DataTable : TabelaTipada<ITGSOLICITACAODET1Row>
        {
            /// <summary>
            /// Adding a second row with the same IDSOLICITACAO and NUMEROLINHA pair throws
            /// ConstraintException.
            /// </summary>
            public ITGSOLICITACAODET1DataTable() : base("ITGSOLICITACAODET1", "IDSOLICITACAO:N IDCAIXA:N IDPRODUTO:N NUMEROLINHA:N LINHA:S BANCO:N AGENCIA:S CONTA:S DATA:D DOCUMENTO:S DATAEFETIVA:D CODHISTORICO:N HISTCOMPLEMENTAR:S VALOR:N CONFIRMADO:S CONCILIADO:S CODTPDESPESA:N CODTPRECEITA:N CCUSTOFINANCEIRO:S CCUSTOCONTABIL:S TIPO:S BANCODEST:N AGENCIADEST:S CONTADEST:S CODHISTORICODEST:N CCUSTOFINANCEIRODEST:S CCUSTOCONTABILDEST:S DATACREDITO:D NUMEROAUTENTICACAO:S", "IDSOLICITACAO", "NUMEROLINHA") { }
            protected ITGSOLICITACAODET1DataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        }

        public class ITGSOLICITACAODET1Row : DataRow
        {
            internal ITGSOLICITACAODET1Row(DataRowBuilder builder) : base(builder) { }
            public decimal IDSOLICITACAO { get => (decimal)this["IDSOLICITACAO"]; set => this["IDSOLICITACAO"] = value; }
            public decimal IDCAIXA { get => (decimal)this["IDCAIXA"]; set => this["IDCAIXA"] = value; }
            public decimal VALOR { get => (decimal)this["VALOR"]; set => this["VALOR"] = value; }
        }
    }
}
