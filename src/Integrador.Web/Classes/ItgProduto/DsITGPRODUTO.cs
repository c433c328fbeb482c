namespace Integrador.Classes.ItgProduto
{
    using System.Data;

    /// <summary>Typed DataSet of ITGPRODUTO: the columns the module reads and writes, the key, the members the code calls.</summary>
    public partial class DsITGPRODUTO : DataSet
    {
        public class ITGPRODUTODataTable : TabelaTipada<ITGPRODUTORow>
        {
            public ITGPRODUTODataTable() : base("ITGPRODUTO", "IDPRODUTO:N IDINTEGRACAO:N DESCRICAO:S CODHISTORICO:N SITUACAO:N IDINTEGRACAOAPP:N", "IDPRODUTO") { }
            public ITGPRODUTORow FindByIDPRODUTO(decimal IDPRODUTO) => (ITGPRODUTORow)Rows.Find(new object[] { IDPRODUTO });
        }

        public class ITGPRODUTORow : DataRow
        {
            internal ITGPRODUTORow(DataRowBuilder builder) : base(builder) { }
            public decimal SITUACAO { get => (decimal)this["SITUACAO"]; set => this["SITUACAO"] = value; }
        }
    }
}
