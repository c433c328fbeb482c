/*
 * Declares the six ITGCAIXACOLETA columns (five decimal and DESCRICAO as text) with IDCAIXACOL as
 * the key, through TabelaTipada. FindByIDCAIXACOL looks a row up by that key, and the row class
 * exposes four of the numeric columns.
 */
namespace Integrador.Classes.ItgCaixaColeta
{
    using System.Data;

    /// <summary>Typed DataSet of ITGCAIXACOLETA: the columns the module reads and writes, the key, the members the code calls.</summary>
    public partial class DsITGCAIXACOLETA : DataSet
    {
        public class ITGCAIXACOLETADataTable : TabelaTipada<ITGCAIXACOLETARow>
        {
            public ITGCAIXACOLETADataTable() : base("ITGCAIXACOLETA", "IDCAIXACOL:N IDEMPRESA:N IDDEPARTAMENTO:N IDCAIXA:N DESCRICAO:S SITUACAO:N", "IDCAIXACOL") { }
            /// <summary>
            /// Returns null when no row has this key.
            /// </summary>
            public ITGCAIXACOLETARow FindByIDCAIXACOL(decimal IDCAIXACOL) => (ITGCAIXACOLETARow)Rows.Find(new object[] { IDCAIXACOL });
        }

        public class ITGCAIXACOLETARow : DataRow
        {
            internal ITGCAIXACOLETARow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Each getter casts to decimal and throws on DBNull. IDCAIXACOL and DESCRICAO have no
            /// property, so they are read by column name.
            /// </summary>
            public decimal IDEMPRESA { get => (decimal)this["IDEMPRESA"]; set => this["IDEMPRESA"] = value; }
            public decimal IDDEPARTAMENTO { get => (decimal)this["IDDEPARTAMENTO"]; set => this["IDDEPARTAMENTO"] = value; }
            public decimal IDCAIXA { get => (decimal)this["IDCAIXA"]; set => this["IDCAIXA"] = value; }
            public decimal SITUACAO { get => (decimal)this["SITUACAO"]; set => this["SITUACAO"] = value; }
        }
    }
}
