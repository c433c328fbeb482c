// Stand-in for System.Data.OracleClient (Oracle's native client cannot be had here): the members the Integrador web
// module calls, over Npgsql through Ponte.cs.
using System.Data;
using Stubs.Oracle;

namespace System.Data.OracleClient
{
    /// <summary>
    /// Only three of System.Data.OracleClient's OracleType members exist here.
    /// </summary>
    public enum OracleType { Number, VarChar, DateTime }

    public sealed class OracleConnection : ConexaoBase
    {
        public OracleConnection(string connectionString) : base(connectionString) { }
        public OracleTransaction BeginTransaction() => new OracleTransaction(this);
    }

    public sealed class OracleTransaction : TransacaoBase
    {
        internal OracleTransaction(OracleConnection cn) : base(cn) { Connection = cn; }
        public OracleConnection Connection { get; }
    }

    public sealed class OracleParameter : ParametroBase
    {
        public OracleParameter(string name, object value) { ParameterName = name; Value = value; }
        public OracleType OracleType { get; set; }
    }

    public sealed class OracleParameterCollection : Parametros<OracleParameter>
    {
        /// <summary>
        /// The type is stored but never sent: each value goes to the database as untyped text,
        /// whereas System.Data.OracleClient binds it with the OracleType given.
        /// </summary>
        public OracleParameter Add(string name, OracleType type)
        {
            var p = new OracleParameter(name, null) { OracleType = type };
            Add(p);
            return p;
        }
        public OracleParameter AddWithValue(string name, object value)
        {
            var p = new OracleParameter(name, value);
            Add(p);
            return p;
        }
    }

    public sealed class OracleCommand : ComandoBase<OracleParameter>
    {
        public OracleCommand() { }
        public OracleCommand(string sql, OracleConnection cn, OracleTransaction tr = null) { CommandText = sql; Connection = cn; Transaction = tr; }
        public OracleConnection Connection { get; set; }
        public OracleTransaction Transaction { get; set; }
        public new OracleParameterCollection Parameters { get; } = new OracleParameterCollection();
        protected override ConexaoBase Conexao => Connection;
        protected override TransacaoBase Transacao => Transaction;
        protected override Parametros<OracleParameter> Lista => Parameters;
    }

    public sealed class OracleDataAdapter
    {
        public OracleDataAdapter(OracleCommand selectCommand) { SelectCommand = selectCommand; }
        public OracleCommand SelectCommand { get; set; }
        public int Fill(DataTable table) => SelectCommand.Fill(table);
    }
}
