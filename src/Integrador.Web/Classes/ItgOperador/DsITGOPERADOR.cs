/*
 * Declares the ITGOPERADOR columns from the N/S/D list, with IDOPERADOR as the key.
 * FindByIDOPERADOR finds a row by that key, and the row class reads and writes six of the eight
 * columns, leaving IDUSUARIOCAD and DATAHORACAD to access by name.
 */
namespace Integrador.Classes.ItgOperador
{
    using System.Data;

    /// <summary>Typed DataSet of ITGOPERADOR: the columns the module reads and writes, the key, the members the code calls.</summary>
    public partial class DsITGOPERADOR : DataSet
    {
        public class ITGOPERADORDataTable : TabelaTipada<ITGOPERADORRow>
        {
            public ITGOPERADORDataTable() : base("ITGOPERADOR", "IDOPERADOR:N IDUSUARIO:N CODINTEGRACAO:N IDUSUARIOCAD:N DATAHORACAD:D SITUACAO:N LOGIN:S NOMECOMPLETO:S", "IDOPERADOR") { }
            /// <summary>
            /// Returns null when no row has the id; the decimal argument is compared with the
            /// decimal key column.
            /// </summary>
            public ITGOPERADORRow FindByIDOPERADOR(decimal IDOPERADOR) => (ITGOPERADORRow)Rows.Find(new object[] { IDOPERADOR });
        }

        public class ITGOPERADORRow : DataRow
        {
            internal ITGOPERADORRow(DataRowBuilder builder) : base(builder) { }
            public decimal IDOPERADOR { get => (decimal)this["IDOPERADOR"]; set => this["IDOPERADOR"] = value; }
            public decimal IDUSUARIO { get => (decimal)this["IDUSUARIO"]; set => this["IDUSUARIO"] = value; }
            public decimal CODINTEGRACAO { get => (decimal)this["CODINTEGRACAO"]; set => this["CODINTEGRACAO"] = value; }
            public decimal SITUACAO { get => (decimal)this["SITUACAO"]; set => this["SITUACAO"] = value; }
            /// <summary>
            /// LOGIN and NOMECOMPLETO return null for DBNull, while the decimal properties above
            /// throw.
            /// </summary>
            public string LOGIN { get => this["LOGIN"] as string; set => this["LOGIN"] = value; }
            public string NOMECOMPLETO { get => this["NOMECOMPLETO"] as string; set => this["NOMECOMPLETO"] = value; }
        }
    }
}
