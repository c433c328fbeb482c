using System;
using System.Collections.Generic;
using System.IO;

namespace Elrevia.Data.Common
{
	/// <summary>
	/// Where the book database BIBL lives and who signs in to it: the BIBL_HOST, BIBL_PATH, BIBL_USER and
	/// BIBL_PASSWORD lines of database/bibl.conf (the file BIBL_CONF names, else the first
	/// database/bibl.conf above the program's folder); an environment variable of the same name wins.
	/// </summary>
	public static class DatabaseSettings
	{
		private static Dictionary<string, string> FFile;

		public static string Host { get { return Get("BIBL_HOST"); } }
		public static string Path { get { return Get("BIBL_PATH"); } }
		public static string User { get { return Get("BIBL_USER"); } }
		public static string Password { get { return Get("BIBL_PASSWORD"); } }

		private static string Get(string key)
		{
			string value = Environment.GetEnvironmentVariable(key);
			if (string.IsNullOrEmpty(value) && !Load().TryGetValue(key, out value)) {
				throw new InvalidOperationException(key + " is set neither in the environment nor in database/bibl.conf");
			}
			return value;
		}

		private static Dictionary<string, string> Load()
		{
			if (FFile != null) {
				return FFile;
			}
			Dictionary<string, string> result = new Dictionary<string, string>();
			string file = Environment.GetEnvironmentVariable("BIBL_CONF");
			for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); file == null && dir != null; dir = dir.Parent) {
				string candidate = System.IO.Path.Combine(dir.FullName, "database", "bibl.conf");
				if (File.Exists(candidate)) {
					file = candidate;
				}
			}
			if (file != null) {
				foreach (string line in File.ReadAllLines(file)) {
					int eq = line.IndexOf('=');
					if (!line.StartsWith("#") && eq > 0) {
						result[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
					}
				}
			}
			FFile = result;
			return result;
		}
	}
}
