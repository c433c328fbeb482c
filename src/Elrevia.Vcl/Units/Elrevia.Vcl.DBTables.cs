using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Units
{
	/// <summary>
	/// The DBTables unit: the default session and the registration of the BDE classes that form
	/// files name (TDatabase, TTable, TQuery, TSession).
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBTables")]
	public sealed class DBTables
	{
		/// <summary>The default session; every TDatabase and dataset of the program belongs to it.</summary>
		public static TSession Session;

		static DBTables()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
			Session = new TSession(null);
			Classes.RegisterClasses(new System.Type[] { typeof(TSession), typeof(TDatabase), typeof(TTable), typeof(TQuery) });
		}
	}
}
