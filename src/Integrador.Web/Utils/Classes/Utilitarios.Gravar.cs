using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Linq;
using System.Text;
using System.Web.UI;
using Utils.Controls;

namespace Utils.Classes
{
    /// <summary>
    /// The data half of the module's helpers: saving a row of a typed table into the database table of the same
    /// name, by its primary key, in the caller's transaction (a row filled from a page: the columns its controls show).
    /// </summary>
    public static partial class Utilitarios
    {
        /// <summary>Saves the row (insert, update or delete, see <see cref="Operacao"/>) and returns its key.</summary>
        public static string Gravar(Control pagina, DataRow dr, AcoesPagina acao, OleDbConnection cn, OleDbTransaction tr)
            => Gravar(pagina, dr, Operacao(dr, acao), i => "?", (sql, valores, tabela) =>
            {
                var cmd = new OleDbCommand(sql, cn, tr);
                foreach (object v in valores) cmd.Parameters.AddWithValue("?", v);
                if (tabela != null) return new OleDbDataAdapter(cmd).Fill(tabela);
                if (!sql.Contains(" RETURNING ")) return cmd.ExecuteNonQuery();
                var saida = cmd.Parameters.AddWithValue("?", DBNull.Value);
                saida.Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();
                return saida.Value;
            });

        public static string Gravar(Control pagina, DataRow dr, AcoesPagina acao, OracleConnection cn, OracleTransaction tr)
            => Gravar(pagina, dr, Operacao(dr, acao), i => ":P" + i, (sql, valores, tabela) =>
            {
                var cmd = new OracleCommand(sql, cn, tr);
                for (int i = 0; i < valores.Count; i++) cmd.Parameters.AddWithValue("P" + i, valores[i]);
                if (tabela != null) return new OracleDataAdapter(cmd).Fill(tabela);
                if (!sql.Contains(" RETURNING ")) return cmd.ExecuteNonQuery();
                var saida = cmd.Parameters.AddWithValue("P" + valores.Count, DBNull.Value);
                saida.Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();
                return saida.Value;
            });

        /// <summary>Saves every changed row of the table, each by its state.</summary>
        public static void Gravar(DataTable dt, OracleConnection cn, OracleTransaction tr)
        {
            foreach (DataRow dr in dt.Rows.Cast<DataRow>().ToList())
                if (dr.RowState != DataRowState.Unchanged)
                    Gravar((Control)null, dr, AcoesPagina.Incluir, cn, tr);
        }

        enum Comando { Insert, Update, Delete }

        // A row that tells its change (added, modified, deleted) is saved so; a new or unchanged row by the page's action.
        static Comando Operacao(DataRow dr, AcoesPagina acao)
        {
            switch (dr.RowState)
            {
                case DataRowState.Added: return Comando.Insert;
                case DataRowState.Modified: return Comando.Update;
                case DataRowState.Deleted: return Comando.Delete;
            }
            if (acao == AcoesPagina.Excluir || acao == AcoesPagina.EXCLUIR) return Comando.Delete;
            if (acao == AcoesPagina.Alterar || acao == AcoesPagina.Update || acao == AcoesPagina.Edi) return Comando.Update;
            return Comando.Insert;
        }

        // The columns the page's controls are bound to.
        static IEnumerable<string> Vinculadas(Control controle)
        {
            foreach (Control c in controle.Controls)
            {
                if (c is ICampoBD campo && !string.IsNullOrEmpty(campo.CampoBD)) yield return campo.CampoBD;
                foreach (string nome in Vinculadas(c)) yield return nome;
            }
        }

        static string Gravar(Control pagina, DataRow dr, Comando comando, Func<int, string> marca, Func<string, List<object>, DataTable, object> executar)
        {
            string tabela = dr.Table.TableName;
            DataColumn[] chave = dr.Table.PrimaryKey;
            if (chave.Length == 0) throw new InvalidOperationException("A tabela " + tabela + " não tem chave primária.");
            // Deleted and changed rows are found by the key they were read with.
            var versao = dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Modified ? DataRowVersion.Original : DataRowVersion.Default;

            // The typed table may hold columns its search computes: only those of the database table are written.
            var daTabela = new DataTable();
            executar("SELECT * FROM " + tabela + " WHERE 1 = 0", new List<object>(), daTabela);
            // A row filled from a page holds the columns the page shows: the others are left as they are.
            var vinculadas = pagina == null ? null : new HashSet<string>(Vinculadas(pagina), StringComparer.OrdinalIgnoreCase);
            var colunas = dr.Table.Columns.Cast<DataColumn>()
                .Where(c => daTabela.Columns.Contains(c.ColumnName) && (vinculadas == null || vinculadas.Contains(c.ColumnName))).ToList();

            var valores = new List<object>();
            string Valor(object v) { valores.Add(v); return marca(valores.Count - 1); }
            string Onde() => " WHERE " + string.Join(" AND ", chave.Select(k => k.ColumnName + " = " + Valor(dr[k, versao])));
            var sql = new StringBuilder();
            DataColumn gerada = null;
            switch (comando)
            {
                case Comando.Insert:
                    // A single key left empty or 0 is the database's to give.
                    if (chave.Length == 1 && (dr.IsNull(chave[0]) || Convert.ToDecimal(dr[chave[0]]) == 0))
                        gerada = chave[0];
                    // Columns left empty take the table's defaults.
                    colunas.RemoveAll(c => c == gerada || dr.IsNull(c));
                    sql.Append("INSERT INTO ").Append(tabela).Append(" (").Append(string.Join(", ", colunas.Select(c => c.ColumnName)))
                        .Append(") VALUES (").Append(string.Join(", ", colunas.Select(c => Valor(dr[c]))))
                        .Append(")");
                    if (gerada != null) sql.Append(" RETURNING ").Append(gerada.ColumnName).Append(" INTO ").Append(marca(valores.Count));
                    break;
                case Comando.Update:
                    sql.Append("UPDATE ").Append(tabela).Append(" SET ")
                        .Append(string.Join(", ", colunas.Where(c => !chave.Contains(c)).Select(c => c.ColumnName + " = " + Valor(dr[c]))))
                        .Append(Onde());
                    break;
                default:
                    sql.Append("DELETE FROM ").Append(tabela).Append(Onde());
                    break;
            }
            object nova = executar(sql.ToString(), valores, null);
            if (gerada != null) dr[gerada] = nova;
            return string.Join(";", chave.Select(k => Convert.ToString(dr[k, comando == Comando.Delete ? versao : DataRowVersion.Default])));
        }
    }
}
