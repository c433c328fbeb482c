namespace Integrador.Classes
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// What the typed DataSets' tables share: the table named as the database table, its columns from a list of
    /// "NAME:type" (N number, S text, D date), its primary key, and rows of the table's row class.
    /// </summary>
    public abstract class TabelaTipada<TRow> : TypedTableBase<TRow> where TRow : DataRow
    {
        protected TabelaTipada(string nome, string colunas, params string[] chave)
        {
            TableName = nome;
            foreach (string coluna in colunas.Split(' '))
            {
                string[] partes = coluna.Split(':');
                Columns.Add(partes[0], partes[1] == "N" ? typeof(decimal) : partes[1] == "D" ? typeof(DateTime) : typeof(string));
            }
            PrimaryKey = chave.Select(k => Columns[k]).ToArray();
        }

        /// <summary>A table read back from the view state (the pop-ups keep their rows there).</summary>
        protected TabelaTipada(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }

        public TRow this[int indice] => (TRow)Rows[indice];

        protected override Type GetRowType() => typeof(TRow);

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            => (TRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { builder }, null);
    }
}
