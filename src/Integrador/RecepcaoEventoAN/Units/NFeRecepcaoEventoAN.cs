/*
 * The static constructor initializes two other types in the listed order before calling the empty
 * Initialize.
 */
using System.Runtime.CompilerServices;

namespace RecepcaoEventoAN.Units
{
	public sealed class NFeRecepcaoEventoAN
	{
		static NFeRecepcaoEventoAN()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(NFeRecepcaoEventoAN).TypeHandle);
			// A no-op when this type already ran elsewhere.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			Initialize();
		}
		
		public static void Initialize()
		{
		}
	}
}
