// Stands in for the data access of the system's other modules (access control, settings), which are not in the
// repository: they read the module's database (PostgreSQL, standing in for the Oracle schema) through Npgsql, at the
// "ConnectionString" of the web.config.
using System.Configuration;
using System.Data;
using Npgsql;

namespace ControleAcesso.Classes
{
    static class Db
    {
        /// <summary>Fills the table with the rows of the query; the values are the query's parameters @p0, @p1, ...</summary>
        public static T Preencher<T>(T tabela, string sql, params object[] valores) where T : DataTable
        {
            using (var cn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
            using (var cmd = new NpgsqlCommand(sql, cn))
            {
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("p" + i, valores[i] ?? System.DBNull.Value);
                cn.Open();
                using (var leitor = cmd.ExecuteReader()) tabela.Load(leitor, LoadOption.OverwriteChanges);
            }
            return tabela;
        }

        /// <summary>Runs the statement with its parameters @p0, @p1, ...; the number of rows it changed.</summary>
        public static int Executar(string sql, params object[] valores)
        {
            using (var cn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
            using (var cmd = new NpgsqlCommand(sql, cn))
            {
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("p" + i, valores[i] ?? System.DBNull.Value);
                cn.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
