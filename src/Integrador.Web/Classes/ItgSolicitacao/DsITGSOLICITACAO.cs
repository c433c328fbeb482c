/*
 * Declares the thirteen ITGSOLICITACAO columns with IDSOLICITACAO as the key. The table creates
 * new typed rows through NewITGSOLICITACAORow, and the row class reads and sets eleven of the
 * columns, leaving ARQUIVO and DESCSITUACAO to access by name.
 */
namespace Integrador.Classes.ItgSolicitacao
{
    using System.Data;

    /// <summary>Typed DataSet of ITGSOLICITACAO: the columns the module reads and writes, the key, the members the code calls.</summary>
    public partial class DsITGSOLICITACAO : DataSet
    {
        public class ITGSOLICITACAODataTable : TabelaTipada<ITGSOLICITACAORow>
        {
            public ITGSOLICITACAODataTable() : base("ITGSOLICITACAO", "IDSOLICITACAO:N IDLAYOUT:N DATAINICIAL:D DATAFINAL:D IDUSUARIO:N DATAREGISTRO:D SITUACAO:N DATASITUACAO:D DESCERRO:S ARQUIVO:S USUARIO:S DESCSITUACAO:S PARAMETRO:S", "IDSOLICITACAO") { }
            /// <summary>
            /// The row is created detached: it has the table's schema but is not in Rows. It joins
            /// only through Rows.Add, which throws if IDSOLICITACAO is unset, because the key
            /// column refuses DBNull, or if it repeats an existing id.
            /// </summary>
            public ITGSOLICITACAORow NewITGSOLICITACAORow() => (ITGSOLICITACAORow)NewRow();
        }

        public class ITGSOLICITACAORow : DataRow
        {
            internal ITGSOLICITACAORow(DataRowBuilder builder) : base(builder) { }
            public decimal IDSOLICITACAO { get => (decimal)this["IDSOLICITACAO"]; set => this["IDSOLICITACAO"] = value; }
            public decimal IDLAYOUT { get => (decimal)this["IDLAYOUT"]; set => this["IDLAYOUT"] = value; }
            /// <summary>
            /// The date getters throw InvalidCastException on DBNull, as the decimal ones do.
            /// </summary>
            public System.DateTime DATAINICIAL { get => (System.DateTime)this["DATAINICIAL"]; set => this["DATAINICIAL"] = value; }
            public System.DateTime DATAFINAL { get => (System.DateTime)this["DATAFINAL"]; set => this["DATAFINAL"] = value; }
            public decimal IDUSUARIO { get => (decimal)this["IDUSUARIO"]; set => this["IDUSUARIO"] = value; }
            public System.DateTime DATAREGISTRO { get => (System.DateTime)this["DATAREGISTRO"]; set => this["DATAREGISTRO"] = value; }
            public decimal SITUACAO { get => (decimal)this["SITUACAO"]; set => this["SITUACAO"] = value; }
            public System.DateTime DATASITUACAO { get => (System.DateTime)this["DATASITUACAO"]; set => this["DATASITUACAO"] = value; }
            /// <summary>
            /// DESCERRO, USUARIO and PARAMETRO read back null for DBNull.
            /// </summary>
            public string DESCERRO { get => this["DESCERRO"] as string; set => this["DESCERRO"] = value; }
            public string USUARIO { get => this["USUARIO"] as string; set => this["USUARIO"] = value; }
            public string PARAMETRO { get => this["PARAMETRO"] as string; set => this["PARAMETRO"] = value; }
        }
    }
}
