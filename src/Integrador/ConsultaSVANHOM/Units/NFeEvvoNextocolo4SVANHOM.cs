/*
 * On first use of this type, three other types' static constructors run in the listed order, then
 * the empty Initialize is called.
 */
using System.Runtime.CompilerServices;

namespace ConsultaSVANHOM.Units
{
	public sealed class NFeEvvoNextocolo4SVANHOM
	{
		static NFeEvvoNextocolo4SVANHOM()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(NFeEvvoNextocolo4SVANHOM).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untConsts.Units.untConsts).TypeHandle);
			// Runs only after all three dependencies have finished.
			Initialize();
		}
		
		public static void Initialize()
		{
		}
	}
}
