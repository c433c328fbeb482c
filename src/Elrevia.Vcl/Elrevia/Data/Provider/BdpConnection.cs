using System;
using System.Data;
using System.Data.Common;
using Elrevia.Data.Common;
using FirebirdSql.Data.FirebirdClient;

namespace Elrevia.Data.Provider
{
	/// <summary>
	/// A connection in the Bdp form ("database=host:file;username=..;password=.." plus options such as
	/// "sqldialect=3;servercharset=;rolename=.."), opened through FirebirdSql.Data.FirebirdClient. The
	/// database the string names is the book database, found where DatabaseSettings says; a user name or
	/// password left as a placeholder ("&lt;username&gt;") is taken from DatabaseSettings as well.
	/// </summary>
	public class BdpConnection : DbConnection
	{
		private string FConnectionString = "";
		private string FConnectionOptions = "";
		private FbConnection FConnection;

		public override string ConnectionString
		{
			get { return FConnectionString; }
			set { FConnectionString = value ?? ""; }
		}

		public string ConnectionOptions
		{
			get { return FConnectionOptions; }
			set { FConnectionOptions = value ?? ""; }
		}

		/// <summary>
		/// The open wire connection the commands run on.
		/// </summary>
		internal FbConnection FbConnection
		{
			get { return FConnection; }
		}

		public override string Database
		{
			get { return Options(FConnectionString, "database"); }
		}

		public override string DataSource
		{
			get { return DatabaseSettings.Host; }
		}

		public override string ServerVersion
		{
			get { return FConnection != null ? FConnection.ServerVersion : ""; }
		}

		public override ConnectionState State
		{
			get { return FConnection != null ? FConnection.State : ConnectionState.Closed; }
		}

		public override void Open()
		{
			if (State == ConnectionState.Open) {
				return;
			}
			FConnection = new FbConnection(FirebirdConnectionString());
			FConnection.Open();
		}

		public override void Close()
		{
			if (FConnection != null) {
				FConnection.Dispose();
				FConnection = null;
			}
		}

		public override void ChangeDatabase(string databaseName)
		{
			throw new NotSupportedException("BdpConnection.ChangeDatabase");
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return FConnection.BeginTransaction(isolationLevel);
		}

		protected override DbCommand CreateDbCommand()
		{
			BdpCommand command = new BdpCommand();
			command.Connection = this;
			return command;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				Close();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The FirebirdClient form of ConnectionString and ConnectionOptions.
		/// </summary>
		internal string FirebirdConnectionString()
		{
			string user = Options(FConnectionString, "username");
			string password = Options(FConnectionString, "password");
			string dialect = Options(FConnectionOptions, "sqldialect");
			string charset = Options(FConnectionOptions, "servercharset");
			FbConnectionStringBuilder builder = new FbConnectionStringBuilder();
			builder.DataSource = DatabaseSettings.Host;
			builder.Database = DatabaseSettings.Path;
			builder.UserID = string.IsNullOrEmpty(user) || user.StartsWith("<") ? DatabaseSettings.User : user;
			builder.Password = string.IsNullOrEmpty(password) || password.StartsWith("<") ? DatabaseSettings.Password : password;
			builder.Dialect = string.IsNullOrEmpty(dialect) ? 3 : int.Parse(dialect);
			builder.Charset = string.IsNullOrEmpty(charset) ? "UTF8" : charset;
			builder.Role = Options(FConnectionOptions, "rolename");
			return builder.ConnectionString;
		}

		/// <summary>
		/// The value of one "name=value" entry of a ";"-separated list ("" when absent); a value runs to
		/// the next ";" and may hold "=" and "," (as the assembly entry does).
		/// </summary>
		private static string Options(string list, string name)
		{
			foreach (string entry in list.Split(';')) {
				int eq = entry.IndexOf('=');
				if (eq > 0 && string.Equals(entry.Substring(0, eq).Trim(), name, StringComparison.OrdinalIgnoreCase)) {
					return entry.Substring(eq + 1).Trim();
				}
			}
			return "";
		}
	}
}
