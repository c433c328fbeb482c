/*
 * Declares the seven ITGPROMOTOR columns with IDPROMOTOR as the key, through TabelaTipada.
 * FindByIDPROMOTOR looks a row up by that key and returns null when none matches, and the row
 * class exposes the decimal columns IDPROMOTOR, CODINTEGRACAO and SITUACAO.
 */
namespace Integrador.Classes.ItgPromotor
{
    using System.Data;

    /// <summary>Typed DataSet of ITGPROMOTOR: the columns the module reads and writes, the key, the members the code calls.</summary>
    public partial class DsITGPROMOTOR : DataSet
    {
        public class ITGPROMOTORDataTable : TabelaTipada<ITGPROMOTORRow>
        {
            public ITGPROMOTORDataTable() : base("ITGPROMOTOR", "IDPROMOTOR:N NOMEPROMOTOR:S CODINTEGRACAO:N IDUSUARIOCAD:N DATAHORACAD:D SITUACAO:N CODINTEGRACAO2:N", "IDPROMOTOR") { }
            public ITGPROMOTORRow FindByIDPROMOTOR(decimal IDPROMOTOR) => (ITGPROMOTORRow)Rows.Find(new object[] { IDPROMOTOR });
        }

        public class ITGPROMOTORRow : DataRow
        {
            internal ITGPROMOTORRow(DataRowBuilder builder) : base(builder) { }
            public decimal IDPROMOTOR { get => (decimal)this["IDPROMOTOR"]; set => this["IDPROMOTOR"] = value; }
            /// <summary>
            /// CODINTEGRACAO2 and NOMEPROMOTOR have no property. Reading this one throws when the
            /// column holds DBNull.
            /// </summary>
            public decimal CODINTEGRACAO { get => (decimal)this["CODINTEGRACAO"]; set => this["CODINTEGRACAO"] = value; }
            public decimal SITUACAO { get => (decimal)this["SITUACAO"]; set => this["SITUACAO"] = value; }
        }
    }
}
