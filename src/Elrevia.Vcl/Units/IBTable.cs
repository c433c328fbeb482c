using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Units
{
	/// <summary>The IBTable unit: registers the classes form files name.</summary>
	[TUnitName("Elrevia.Vcl.IBTable")]
	public sealed class IBTable
	{
		static IBTable()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IBUtils).TypeHandle);
			Classes.RegisterClasses(new System.Type[] { typeof(TIBTable) });
		}
	}
}
