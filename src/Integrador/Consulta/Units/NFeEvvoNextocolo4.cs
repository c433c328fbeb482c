/*
 * On first use, runs three other types' static constructors in a fixed order, then calls
 * Initialize.
 */
using System.Runtime.CompilerServices;

namespace Consulta.Units
{
	public sealed class NFeEvvoNextocolo4
	{
		static NFeEvvoNextocolo4()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(NFeEvvoNextocolo4).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untConsts.Units.untConsts).TypeHandle);
			Initialize();
		}
		
		/// <summary>
		/// Empty; a direct call still triggers the static constructor first.
		/// </summary>
		public static void Initialize()
		{
		}
	}
}
