/*
 * On first use, the static constructor initializes three other types in order, then calls the
 * empty Initialize.
 */
using System.Runtime.CompilerServices;

namespace StatusServico.Units
{
	public sealed class NFeStatusServico4
	{
		static NFeStatusServico4()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(NFeStatusServico4).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untConsts.Units.untConsts).TypeHandle);
			// Reached only if all three dependencies initialized without throwing.
			Initialize();
		}
		
		public static void Initialize()
		{
		}
	}
}
