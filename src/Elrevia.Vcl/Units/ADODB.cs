using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Units
{
	/// <summary>
	/// The ADODB unit: the ADO connection and table (TADOConnection, TADOTable) over FirebirdClient,
	/// registered for the form files that name them.
	/// </summary>
	[TUnitName("Elrevia.Vcl.ADODB")]
	public sealed class ADODB
	{
		static ADODB()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBTables).TypeHandle);
			Classes.RegisterClasses(new System.Type[] { typeof(TADOConnection), typeof(TADOTable) });
		}
	}
}
