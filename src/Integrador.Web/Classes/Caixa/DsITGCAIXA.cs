/*
 * Typed DataSet for the ITGCAIXA table. The table class hands its name, a spec of name:type column
 * pairs and the key column to the TabelaTipada base, and rows are fetched by that key.
 */
namespace Integrador.Classes.Caixa
{
    using System.Data;

    /// <summary>Typed DataSet of ITGCAIXA: the columns the module reads and writes, the key, the members the code calls.</summary>
    public partial class DsITGCAIXA : DataSet
    {
        public class ITGCAIXADataTable : TabelaTipada<ITGCAIXARow>
        {
            public ITGCAIXADataTable() : base("ITGCAIXA", "IDCAIXA:N IDINTEGRACAO:N DESCRICAO:S CODEMPRESA:N CODFILIAL:N CODBANCO:N CODAGENCIA:S CODCONTA:S CODCENTROCUSTO:S SITUACAO:N TIPOINTEGRACAO:N TIPOINTEGRACAODESC:S", "IDCAIXA") { }
            /// <summary>
            /// Rows.Find returns null when no row has this key, so callers must check the result.
            /// </summary>
            public ITGCAIXARow FindByIDCAIXA(decimal IDCAIXA) => (ITGCAIXARow)Rows.Find(new object[] { IDCAIXA });
        }

        public class ITGCAIXARow : DataRow
        {
            internal ITGCAIXARow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// A DBNull in the column makes this cast throw InvalidCastException.
            /// </summary>
            public decimal IDCAIXA { get => (decimal)this["IDCAIXA"]; set => this["IDCAIXA"] = value; }
            public decimal SITUACAO { get => (decimal)this["SITUACAO"]; set => this["SITUACAO"] = value; }
        }
    }
}
