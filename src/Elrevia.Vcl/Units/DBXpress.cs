using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
{
	/// <summary>
	/// The DBXpress unit: the driver interface of dbExpress. Its work is FirebirdClient's, so the
	/// unit only sees that the units it rests on are set up.
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBXpress")]
	public sealed class DBXpress
	{
		static DBXpress()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
		}
	}
}
