using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
{
	/// <summary>The IBExternals unit; the IB units run its initialization first.</summary>
	[TUnitName("Elrevia.Vcl.IBExternals")]
	public sealed class IBExternals
	{
		static IBExternals()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
		}
	}
}
