using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Units
{
	/// <summary>The IBSQL unit: registers the classes form files name.</summary>
	[TUnitName("Elrevia.Vcl.IBSQL")]
	public sealed class IBSQL
	{
		static IBSQL()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IBUtils).TypeHandle);
			Classes.RegisterClasses(new System.Type[] { typeof(TIBSQL) });
		}
	}
}
