using System;
using System.Configuration;
using System.Reflection;
using System.Runtime.Serialization;
using System.Web;
using System.Web.UI;
using Npgsql;
using Utils.Controls;

namespace Tests.WebData
{
	/// <summary>
	/// The web module's classes on the test database (scripts/test.sh makes it anew: ITG_DB, database/integradorweb.conf):
	/// the connection strings the module reads from web.config, and a page with bound text boxes as the pages have.
	/// </summary>
	static class WebDataSetup
	{
		public static readonly string Conexao = new NpgsqlConnectionStringBuilder
		{
			Host = Env("ITG_HOST", "127.0.0.1"), Port = int.Parse(Env("ITG_PORT", "5432")), Database = Env("ITG_DB", "integrador_test"),
			Username = Env("ITG_USER", "integrador"), Password = Env("ITG_PASSWORD", "integrador"), Pooling = false
		}.ConnectionString;

		static string Env(string name, string value) => Environment.GetEnvironmentVariable(name) ?? value;

		public static void Configurar()
		{
			// After the first request is made System.Web's configuration reads the section anew: set after it.
			foreach (string nome in new[] { "ConnectionString", "ConnectionStringOracleProvider" })
			{
				ConfigurationManager.ConnectionStrings.Remove(nome);
				ConfigurationManager.ConnectionStrings.Add(new ConnectionStringSettings(nome, Conexao));
			}
		}

		/// <summary>A page of the request the host hands over (made outside the host: ASP.NET's constructor needs it),
		/// with one text box a column, holding its value.</summary>
		public static Page Pagina(params string[] camposValores)
		{
			var pagina = (Page)FormatterServices.GetUninitializedObject(typeof(Page));
			typeof(Page).GetField("_request", BindingFlags.NonPublic | BindingFlags.Instance)
				.SetValue(pagina, new HttpRequest("Cad.aspx", "http://127.0.0.1/Integrador/Cad.aspx", ""));
			for (int i = 0; i < camposValores.Length; i += 2)
				pagina.Controls.Add(new TextBoxUtils { ID = "txt" + i, CampoBD = camposValores[i], Text = camposValores[i + 1] });
			Configurar();
			return pagina;
		}

		public static object Valor(string sql, params object[] valores)
		{
			using (var cn = new NpgsqlConnection(Conexao))
			{
				cn.Open();
				var cmd = new NpgsqlCommand(sql, cn);
				foreach (object v in valores) cmd.Parameters.AddWithValue(v);
				return cmd.ExecuteScalar();
			}
		}
	}
}
