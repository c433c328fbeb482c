using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Units
{
	/// <summary>The IBQuery unit: registers the classes form files name.</summary>
	[TUnitName("Elrevia.Vcl.IBQuery")]
	public sealed class IBQuery
	{
		static IBQuery()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IBUtils).TypeHandle);
			Classes.RegisterClasses(new System.Type[] { typeof(TIBQuery) });
		}
	}
}
