/*
 * Forces the System and Types static constructors to run, in that order, before calling this
 * class's empty Initialize hook.
 */
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using System.Windows.Forms;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl.Units
{
	sealed class Windows
	{
		static Windows()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			Initialize();
		}


		internal static void Initialize()
		{
		}
	}
}
