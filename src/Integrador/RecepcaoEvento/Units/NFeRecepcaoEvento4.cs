/*
 * On first use, the static constructor initializes two other types in order and then calls
 * Initialize, which does nothing.
 */
using System.Runtime.CompilerServices;

namespace RecepcaoEvento.Units
{
	public sealed class NFeRecepcaoEvento4
	{
		static NFeRecepcaoEvento4()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(NFeRecepcaoEvento4).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			// Runs after both dependencies.
			Initialize();
		}
		
		public static void Initialize()
		{
		}
	}
}
