using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Units
{
	/// <summary>
	/// The SqlExpr unit: the dbExpress connection and datasets (TSQLConnection, TSQLDataSet,
	/// TSQLQuery) over FirebirdClient, registered for the form files that name them.
	/// </summary>
	[TUnitName("Elrevia.Vcl.SqlExpr")]
	public sealed class SqlExpr
	{
		static SqlExpr()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBXpress).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBTables).TypeHandle);
			Classes.RegisterClasses(new System.Type[] { typeof(TSQLConnection), typeof(TSQLDataSet), typeof(TSQLQuery) });
		}
	}
}
