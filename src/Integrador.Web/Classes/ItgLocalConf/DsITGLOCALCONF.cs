/*
 * Defines a typed DataSet with one ITGLOCALCONF table, whose rows expose the IDLOCALCONF and
 * SITUACAO columns as decimal properties and can be looked up by IDLOCALCONF.
 */
namespace Integrador.Classes.ItgLocalConf
{
    using System.Data;

    /// <summary>Typed DataSet of ITGLOCALCONF: the columns the module reads and writes, the key, the members the code calls.</summary>
    public partial class DsITGLOCALCONF : DataSet
    {
        public class ITGLOCALCONFDataTable : TabelaTipada<ITGLOCALCONFRow>
        {
            public ITGLOCALCONFDataTable() : base("ITGLOCALCONF", "IDLOCALCONF:N DESCRICAO:S IDUSUARIOCAD:N DATAHORACAD:D SITUACAO:N", "IDLOCALCONF") { }
            /// <summary>
            /// Rows.Find returns null when no row has this key, so the result is null rather than
            /// an exception. It needs the table's primary key to be set.
            /// </summary>
            public ITGLOCALCONFRow FindByIDLOCALCONF(decimal IDLOCALCONF) => (ITGLOCALCONFRow)Rows.Find(new object[] { IDLOCALCONF });
        }

        public class ITGLOCALCONFRow : DataRow
        {
            internal ITGLOCALCONFRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The decimal cast throws InvalidCastException when the column holds DBNull, here and
            /// in SITUACAO.
            /// </summary>
            public decimal IDLOCALCONF { get => (decimal)this["IDLOCALCONF"]; set => this["IDLOCALCONF"] = value; }
            public decimal SITUACAO { get => (decimal)this["SITUACAO"]; set => this["SITUACAO"] = value; }
        }
    }
}
