/*
 * Sets up the IBCustomDataSet unit by initializing its dependencies and registering its dataset
 * class for form-file streaming.
 */
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Units
{
	/// <summary>The IBCustomDataSet unit: registers the classes form files name.</summary>
	[TUnitName("Elrevia.Vcl.IBCustomDataSet")]
	public sealed class IBCustomDataSet
	{
		static IBCustomDataSet()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IBUtils).TypeHandle);
			// Db and IBUtils are initialized first. Registering TIBDataSet then lets a form file
			// that names it be read.
			Classes.RegisterClasses(new System.Type[] { typeof(TIBDataSet) });
		}
	}
}
