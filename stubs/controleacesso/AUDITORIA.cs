// Stand-in for the audit class of the system's access-control module (ControleAcesso, not in the repository): before
// a write, it gives the database session who writes (company, user, module, host, page, function), as session settings
// "auditoria.*" of the module's PostgreSQL database; they last for the connection, outside the write's transaction.
using System.Data.OleDb;
using System.Data.OracleClient;

namespace ControleAcesso.Classes.Auditoria
{
    public class AUDITORIA
    {
        static readonly string[] Nomes = { "idempresa", "idusuario", "modulo", "host", "url", "registra", "funcao" };

        static string Sql(System.Func<int, string> marca)
        {
            var sql = new System.Text.StringBuilder("SELECT 1");
            for (int i = 0; i < Nomes.Length; i++) sql.Append(", set_config('auditoria.").Append(Nomes[i]).Append("', ").Append(marca(i)).Append(", false)");
            return sql.ToString();
        }

        public void SetarParametrosAuditoria(string idEmpresa, string idUsuario, string siglaModulo, string hostName, string url,
            string registra, OleDbConnection cn, int funcao)
        {
            var cmd = new OleDbCommand(Sql(i => "?"), cn);
            foreach (object v in new object[] { idEmpresa, idUsuario, siglaModulo, hostName, url, registra, funcao })
                cmd.Parameters.AddWithValue("?", v);
            cmd.ExecuteNonQuery();
        }

        public void SetarParametrosAuditoriaOracle(string idEmpresa, string idUsuario, string siglaModulo, string hostName, string url,
            string registra, OracleConnection cn, int funcao)
        {
            var cmd = new OracleCommand(Sql(i => ":" + Nomes[i]), cn);
            object[] valores = { idEmpresa, idUsuario, siglaModulo, hostName, url, registra, funcao };
            for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue(Nomes[i], valores[i]);
            cmd.ExecuteNonQuery();
        }
    }
}
