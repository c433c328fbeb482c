using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Units
{
	/// <summary>The SimpleDS unit: TSimpleDataSet, registered for the form files that name it.</summary>
	[TUnitName("Elrevia.Vcl.SimpleDS")]
	public sealed class SimpleDS
	{
		static SimpleDS()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SqlExpr).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBClient).TypeHandle);
			Classes.RegisterClasses(new System.Type[] { typeof(TSimpleDataSet) });
		}
	}
}
