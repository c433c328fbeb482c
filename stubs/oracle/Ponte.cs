// Stand-in for the Oracle client under System.Data.OracleClient and the OLE DB provider under System.Data.OleDb
// (OraOLEDB), which need Oracle's native client: the common part of OracleClient.cs and OleDb.cs, which hands the work
// to Npgsql against the PostgreSQL database that stands in for the module's Oracle schema. The connection strings are
// Npgsql's. As Oracle does, the database converts each value to its column's type (values go as untyped text), and an
// empty text is NULL.
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace Stubs.Oracle
{
    public abstract class ParametroBase
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
    }

    public class Parametros<T> : List<T> where T : ParametroBase
    {
        public T this[string nome] => Find(p => string.Equals(Ponte.Nome(p.ParameterName), Ponte.Nome(nome), System.StringComparison.OrdinalIgnoreCase));
    }

    public abstract class ConexaoBase : System.IDisposable
    {
        internal readonly NpgsqlConnection Npgsql;
        protected ConexaoBase(string connectionString) { Npgsql = new NpgsqlConnection(connectionString); }
        public string ConnectionString { get => Npgsql.ConnectionString; set => Npgsql.ConnectionString = value; }
        public ConnectionState State => Npgsql.State;
        public void Open() => Npgsql.Open();
        public void Close() => Npgsql.Close();
        public void Dispose() => Npgsql.Dispose();
    }

    public abstract class TransacaoBase : System.IDisposable
    {
        internal readonly NpgsqlTransaction Npgsql;
        protected TransacaoBase(ConexaoBase cn) { Npgsql = cn.Npgsql.BeginTransaction(); }
        public void Commit() => Npgsql.Commit();
        public void Rollback() => Npgsql.Rollback();
        public void Dispose() => Npgsql.Dispose();
    }

    public abstract class ComandoBase<TParametro> : System.IDisposable where TParametro : ParametroBase
    {
        public string CommandText { get; set; }
        public CommandType CommandType { get; set; } = CommandType.Text;
        protected abstract ConexaoBase Conexao { get; }
        protected abstract TransacaoBase Transacao { get; }
        protected abstract Parametros<TParametro> Lista { get; }

        public int ExecuteNonQuery()
        {
            using (var cmd = Preparar(out var saida))
            {
                if (saida == null) return cmd.ExecuteNonQuery();
                saida.Value = cmd.ExecuteScalar();
                return 1;
            }
        }

        public object ExecuteScalar()
        {
            using (var cmd = Preparar(out _)) return cmd.ExecuteScalar() ?? System.DBNull.Value;
        }

        // Fills the table as Oracle's adapters do: columns by name (Oracle gives unquoted names in upper case), those
        // the table lacks are added.
        public int Fill(DataTable tabela)
        {
            using (var cmd = Preparar(out _))
            using (var rd = cmd.ExecuteReader())
            {
                var colunas = new DataColumn[rd.FieldCount];
                for (int i = 0; i < rd.FieldCount; i++)
                {
                    string nome = rd.GetName(i).ToUpperInvariant();
                    colunas[i] = tabela.Columns[nome] ?? tabela.Columns.Add(nome, rd.GetFieldType(i));
                }
                int n = 0;
                tabela.BeginLoadData();
                while (rd.Read())
                {
                    var valores = new object[tabela.Columns.Count];
                    for (int i = 0; i < valores.Length; i++) valores[i] = null;
                    for (int i = 0; i < colunas.Length; i++) valores[colunas[i].Ordinal] = rd.GetValue(i);
                    tabela.LoadDataRow(valores, true);
                    n++;
                }
                tabela.EndLoadData();
                return n;
            }
        }

        public void Dispose() { }

        static readonly Regex RetornoEm = new Regex(@"\s+RETURNING\s+(\w+)\s+INTO\s+(:\w+|\?)\s*$", RegexOptions.IgnoreCase);

        // The command in PostgreSQL's form: parameters ":name" (Oracle) and "?" (OLE DB, by position) become "@pN";
        // "RETURNING col INTO :p" gives the value to that output parameter; a stored procedure is CALLed with the
        // parameters in the order they were added.
        NpgsqlCommand Preparar(out TParametro saida)
        {
            saida = null;
            var cmd = new NpgsqlCommand { Connection = Conexao.Npgsql, Transaction = Transacao?.Npgsql };
            var sql = new StringBuilder();
            if (CommandType == CommandType.StoredProcedure)
            {
                sql.Append("CALL ").Append(CommandText).Append('(');
                for (int i = 0; i < Lista.Count; i++) sql.Append(i > 0 ? ", " : "").Append("@p").Append(i);
                sql.Append(')');
                for (int i = 0; i < Lista.Count; i++) Adicionar(cmd, i);
                cmd.CommandText = sql.ToString();
                return cmd;
            }
            string texto = CommandText;
            var m = RetornoEm.Match(texto);
            if (m.Success)
            {
                saida = m.Groups[2].Value == "?" ? Lista[Lista.Count - 1] : Lista[m.Groups[2].Value];
                texto = texto.Substring(0, m.Index) + " RETURNING " + m.Groups[1].Value;
            }
            int posicao = 0;
            var usados = new HashSet<int>();
            for (int i = 0; i < texto.Length; i++)
            {
                char c = texto[i];
                if (c == '\'')
                {
                    int fim = texto.IndexOf('\'', i + 1);
                    if (fim < 0) fim = texto.Length - 1;
                    sql.Append(texto, i, fim - i + 1);
                    i = fim;
                    continue;
                }
                int indice = -1;
                if (c == '?') indice = posicao++;
                else if (c == ':' && i + 1 < texto.Length && char.IsLetter(texto[i + 1]) && (i == 0 || texto[i - 1] != ':'))
                {
                    int fim = i + 1;
                    while (fim < texto.Length && (char.IsLetterOrDigit(texto[fim]) || texto[fim] == '_')) fim++;
                    string nome = texto.Substring(i + 1, fim - i - 1);
                    indice = Lista.FindIndex(p => string.Equals(Ponte.Nome(p.ParameterName), nome, System.StringComparison.OrdinalIgnoreCase));
                    if (indice < 0) throw new System.InvalidOperationException("ORA-01008: not all variables bound (" + nome + ")");
                    i = fim - 1;
                }
                if (indice < 0) { sql.Append(c); continue; }
                sql.Append("@p").Append(indice);
                if (usados.Add(indice)) Adicionar(cmd, indice);
            }
            cmd.CommandText = sql.ToString();
            return cmd;
        }

        void Adicionar(NpgsqlCommand cmd, int i)
        {
            object v = Lista[i].Value;
            if (v is System.DateTime d) v = d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
            else if (v != null && !(v is System.DBNull)) v = System.Convert.ToString(v, CultureInfo.InvariantCulture);
            if (v is string s && s.Length == 0) v = null; // Oracle keeps no empty text: '' is NULL
            cmd.Parameters.Add(new NpgsqlParameter("p" + i, NpgsqlDbType.Unknown) { Value = v ?? System.DBNull.Value });
        }
    }

    static class Ponte
    {
        internal static string Nome(string nome) => (nome ?? "").Trim().TrimStart(':', '@', '?');
    }
}
