/*
 * The static constructor, run on first use, initializes three other types in order, then calls an
 * empty Initialize.
 */
using System.Runtime.CompilerServices;

namespace StatusServicoSVANPRO.Units
{
	public sealed class NFeStatusServico4SVANPRO
	{
		static NFeStatusServico4SVANPRO()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(NFeStatusServico4SVANPRO).TypeHandle);
			// If this or a later dependency throws, Initialize is never reached.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untConsts.Units.untConsts).TypeHandle);
			Initialize();
		}
		
		public static void Initialize()
		{
		}
	}
}
