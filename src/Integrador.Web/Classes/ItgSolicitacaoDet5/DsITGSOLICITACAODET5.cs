/*
 * Declares ITGSOLICITACAODET5, five columns keyed on IDSOLICITACAO plus SEQLINHA, and
 * ITGSOLICITACAODET5_CONSULTA, the same columns plus DATAREF with no key. Each row class exposes
 * only IDSOLICITACAO; the other columns are read by name.
 */
namespace Integrador.Classes.ItgSolicitacaoDet5
{
    using System.Data;

    /// <summary>Typed DataSet of ITGSOLICITACAODET5, ITGSOLICITACAODET5_CONSULTA: the columns the module reads and writes, the key, the members the code calls.</summary>
    public partial class DsITGSOLICITACAODET5 : DataSet
    {
        public class ITGSOLICITACAODET5DataTable : TabelaTipada<ITGSOLICITACAODET5Row>
        {
            /// <summary>
            /// IDBOLETOPOS is a plain decimal column; no relation to the ITGBOLETOPOS table is
            /// declared on it.
            /// </summary>
            public ITGSOLICITACAODET5DataTable() : base("ITGSOLICITACAODET5", "IDSOLICITACAO:N SEQRETORNO:N SEQLINHA:N IDBOLETOPOS:N LINHA:S", "IDSOLICITACAO", "SEQLINHA") { }
        }

        public class ITGSOLICITACAODET5Row : DataRow
        {
            internal ITGSOLICITACAODET5Row(DataRowBuilder builder) : base(builder) { }
            public decimal IDSOLICITACAO { get => (decimal)this["IDSOLICITACAO"]; set => this["IDSOLICITACAO"] = value; }
        }

        /// <summary>
        /// Serializable, with the protected constructor, so the table can be rebuilt from
        /// serialized data. Having no key, it accepts duplicate rows and cannot be searched with
        /// Rows.Find.
        /// </summary>
        [System.Serializable]
        public class ITGSOLICITACAODET5_CONSULTADataTable : TabelaTipada<ITGSOLICITACAODET5_CONSULTARow>
        {
            public ITGSOLICITACAODET5_CONSULTADataTable() : base("ITGSOLICITACAODET5_CONSULTA", "IDSOLICITACAO:N SEQRETORNO:N SEQLINHA:N IDBOLETOPOS:N LINHA:S DATAREF:D") { }
            protected ITGSOLICITACAODET5_CONSULTADataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        }

        public class ITGSOLICITACAODET5_CONSULTARow : DataRow
        {
            internal ITGSOLICITACAODET5_CONSULTARow(DataRowBuilder builder) : base(builder) { }
            public decimal IDSOLICITACAO { get => (decimal)this["IDSOLICITACAO"]; set => this["IDSOLICITACAO"] = value; }
        }
    }
}
