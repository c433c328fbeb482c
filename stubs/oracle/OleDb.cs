// Stand-in for System.Data.OleDb with Oracle's OLE DB provider (OLE DB does not work under Mono, and the provider needs
// Oracle's native client): the members the Integrador web module calls, over Npgsql through Ponte.cs. Parameters
// are "?" markers, bound by position.
using System.Data;
using Stubs.Oracle;

namespace System.Data.OleDb
{
    /// <summary>
    /// Each type hands its work to a shared base; the command gives that base its connection,
    /// transaction and parameters through three overrides.
    /// </summary>
    public sealed class OleDbConnection : ConexaoBase
    {
        public OleDbConnection(string connectionString) : base(connectionString) { }
        public OleDbTransaction BeginTransaction() => new OleDbTransaction(this);
    }

    public sealed class OleDbTransaction : TransacaoBase
    {
        internal OleDbTransaction(OleDbConnection cn) : base(cn) { Connection = cn; }
        public OleDbConnection Connection { get; }
    }

    public sealed class OleDbParameter : ParametroBase
    {
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
    }

    public sealed class OleDbParameterCollection : Parametros<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string name, object value)
        {
            var p = new OleDbParameter(name, value);
            Add(p);
            return p;
        }
    }

    public sealed class OleDbCommand : ComandoBase<OleDbParameter>
    {
        public OleDbCommand() { }
        public OleDbCommand(string sql, OleDbConnection cn, OleDbTransaction tr = null) { CommandText = sql; Connection = cn; Transaction = tr; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public new OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();
        protected override ConexaoBase Conexao => Connection;
        protected override TransacaoBase Transacao => Transaction;
        protected override Parametros<OleDbParameter> Lista => Parameters;
    }

    public sealed class OleDbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public OleDbCommand SelectCommand { get; set; }
        /// <summary>
        /// Unlike the library's adapter, a closed connection is not opened here first.
        /// </summary>
        public int Fill(DataTable table) => SelectCommand.Fill(table);
    }
}
