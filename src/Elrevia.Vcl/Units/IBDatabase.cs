/*
 * Sets up the IBDatabase unit by initializing its dependencies and registering its database and
 * transaction classes for form-file streaming.
 */
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Units
{
	/// <summary>The IBDatabase unit: registers the classes form files name.</summary>
	[TUnitName("Elrevia.Vcl.IBDatabase")]
	public sealed class IBDatabase
	{
		static IBDatabase()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IBUtils).TypeHandle);
			// This registration comes after the Db and IBUtils constructors, so form files can
			// name TIBDatabase and TIBTransaction.
			Classes.RegisterClasses(new System.Type[] { typeof(TIBDatabase), typeof(TIBTransaction) });
		}
	}
}
