using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// An ADO connection. Its ConnectionString's Data Source names the data source; BIBL is the
	/// book database, whose place and sign-in come from the BIBL_* settings ("User ID" and
	/// "Password" in the string win), as for a TDatabase, which does the connecting (both are
	/// TCustomConnection in the VCL). The provider named is not used: FirebirdClient does the work.
	/// </summary>
	[TUnitName("Elrevia.Vcl.ADODB")]
	public class TADOConnection : TDatabase
	{
		internal string FConnectionString = "";

		static TADOConnection()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.ADODB).TypeHandle);
		}

		public TADOConnection(Component AOwner) : base(AOwner)
		{
		}

		public string ConnectionString
		{
			get { return FConnectionString; }
			set
			{
				FConnectionString = value ?? "";
				Params.Clear();
				AliasName = "";
				foreach (string part in FConnectionString.Split(';'))
				{
					int eq = part.IndexOf('=');
					string key = eq > 0 ? part.Substring(0, eq).Trim() : "";
					string item = eq > 0 ? part.Substring(eq + 1).Trim() : "";
					if (string.Equals(key, "Data Source", StringComparison.OrdinalIgnoreCase))
					{
						AliasName = item;
					}
					else if (string.Equals(key, "User ID", StringComparison.OrdinalIgnoreCase))
					{
						Params.set_Values("USER NAME", item);
					}
					else if (string.Equals(key, "Password", StringComparison.OrdinalIgnoreCase))
					{
						Params.set_Values("PASSWORD", item);
					}
				}
			}
		}
	}
}
