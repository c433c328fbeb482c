/*
 * Typed table and row for ITGPROCESSAMENTO: TabelaTipada builds the columns and key from the list,
 * and NewRow hands back ITGPROCESSAMENTORow instances.
 */
namespace Integrador.Classes.ItgProcessamento
{
    using System.Data;

    /// <summary>Typed DataSet of ITGPROCESSAMENTO: the columns the module reads and writes, the key, the members the code calls.</summary>
    public partial class DsITGPROCESSAMENTO : DataSet
    {
        public class ITGPROCESSAMENTODataTable : TabelaTipada<ITGPROCESSAMENTORow>
        {
            /// <summary>
            /// Both columns are decimal. IDPROCESSAMENTO is the only key. Utilitarios.Gravar
            /// inserts a row whose key is null or 0 with the database giving the key.
            /// </summary>
            public ITGPROCESSAMENTODataTable() : base("ITGPROCESSAMENTO", "IDPROCESSAMENTO:N IDSOLICITACAO:N", "IDPROCESSAMENTO") { }
            public ITGPROCESSAMENTORow NewITGPROCESSAMENTORow() => (ITGPROCESSAMENTORow)NewRow();
        }

        public class ITGPROCESSAMENTORow : DataRow
        {
            internal ITGPROCESSAMENTORow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Reading a null column throws, since DBNull cannot be cast to decimal.
            /// </summary>
            public decimal IDPROCESSAMENTO { get => (decimal)this["IDPROCESSAMENTO"]; set => this["IDPROCESSAMENTO"] = value; }
            public decimal IDSOLICITACAO { get => (decimal)this["IDSOLICITACAO"]; set => this["IDSOLICITACAO"] = value; }
        }
    }
}
