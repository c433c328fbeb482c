using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// A dbExpress connection. ConnectionName names an entry of the connections file; the entry BIBL
	/// is the book database, whose place and sign-in come from the BIBL_* settings as for a
	/// TDatabase, which does the connecting (both are TCustomConnection in the VCL).
	/// </summary>
	[TUnitName("Elrevia.Vcl.SqlExpr")]
	public class TSQLConnection : TDatabase
	{
		static TSQLConnection()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SqlExpr).TypeHandle);
		}

		public TSQLConnection(Component AOwner) : base(AOwner)
		{
		}

		public string ConnectionName
		{
			get { return AliasName; }
			set { AliasName = value; }
		}
	}
}
