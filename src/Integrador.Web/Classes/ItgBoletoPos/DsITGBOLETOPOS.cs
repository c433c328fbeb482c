/*
 * Declares the in-memory shape of the ITGBOLETOPOS table. TabelaTipada builds its columns from the
 * N/S/D list as decimal, text and date, and makes IDBOLETO the key. The row class gives typed
 * access to only part of those columns. FindByIDBOLETO looks rows up through that key, while the
 * other columns, such as NOMEPROMOTOR or VALORDIF, are reachable only by column name.
 */
namespace Integrador.Classes.ItgBoletoPos
{
    using System.Data;

    /// <summary>Typed DataSet of ITGBOLETOPOS: the columns the module reads and writes, the key, the members the code calls.</summary>
    public partial class DsITGBOLETOPOS : DataSet
    {
        public class ITGBOLETOPOSDataTable : TabelaTipada<ITGBOLETOPOSRow>
        {
            public ITGBOLETOPOSDataTable() : base("ITGBOLETOPOS", "IDBOLETO:N IDLOCALCONF:N IDOPERADOR:N IDPROMOTOR:N IDCEDENTE:N NOSSONUMERO:S NUMERODOC:S VALOR:N VALORCONF:N VALORDIF:N DATADOC:D DATALANC:D IDUSUARIOLANC:N SITUACAO:N NOMEPROMOTOR:S LOCALCONF:S NOMEOPERADOR:S SITUACAODESC:S NUMRECIBO:N NUMSANGRIA:S", "IDBOLETO") { }
            /// <summary>
            /// Returns null when no row in the table has this IDBOLETO, since Rows.Find searches by
            /// the key set in the base constructor.
            /// </summary>
            public ITGBOLETOPOSRow FindByIDBOLETO(decimal IDBOLETO) => (ITGBOLETOPOSRow)Rows.Find(new object[] { IDBOLETO });
        }

        public class ITGBOLETOPOSRow : DataRow
        {
            internal ITGBOLETOPOSRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The numeric and date getters cast the stored value, so reading a column that holds
            /// DBNull throws InvalidCastException; check IsNull first.
            /// </summary>
            public decimal IDBOLETO { get => (decimal)this["IDBOLETO"]; set => this["IDBOLETO"] = value; }
            public decimal IDLOCALCONF { get => (decimal)this["IDLOCALCONF"]; set => this["IDLOCALCONF"] = value; }
            public decimal IDOPERADOR { get => (decimal)this["IDOPERADOR"]; set => this["IDOPERADOR"] = value; }
            public decimal IDPROMOTOR { get => (decimal)this["IDPROMOTOR"]; set => this["IDPROMOTOR"] = value; }
            /// <summary>
            /// The text getters use as, so a DBNull comes back as null instead of throwing.
            /// </summary>
            public string NOSSONUMERO { get => this["NOSSONUMERO"] as string; set => this["NOSSONUMERO"] = value; }
            public string NUMERODOC { get => this["NUMERODOC"] as string; set => this["NUMERODOC"] = value; }
            public decimal VALOR { get => (decimal)this["VALOR"]; set => this["VALOR"] = value; }
            public decimal VALORCONF { get => (decimal)this["VALORCONF"]; set => this["VALORCONF"] = value; }
            public System.DateTime DATADOC { get => (System.DateTime)this["DATADOC"]; set => this["DATADOC"] = value; }
            public System.DateTime DATALANC { get => (System.DateTime)this["DATALANC"]; set => this["DATALANC"] = value; }
            public decimal SITUACAO { get => (decimal)this["SITUACAO"]; set => this["SITUACAO"] = value; }
        }
    }
}
