/*
 * Its static constructor initializes three other types in the listed order, then calls an empty
 * Initialize.
 */
using System.Runtime.CompilerServices;

namespace StatusServicoSVANHOM.Units
{
	public sealed class NFeStatusServico4SVANHOM
	{
		static NFeStatusServico4SVANHOM()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(NFeStatusServico4SVANHOM).TypeHandle);
			// Runs that type's constructor only if no earlier call already did.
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
