/*
 * Its static constructor forces three other types to initialize in the listed order, then calls an
 * empty Initialize.
 */
using System.Runtime.CompilerServices;

namespace ConsultaSVANPRO.Units
{
	public sealed class NFeEvvoNextocolo4SVANPRO
	{
		/// <summary>
		/// The self-call returns at once, since this constructor is already running.
		/// </summary>
		static NFeEvvoNextocolo4SVANPRO()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(NFeEvvoNextocolo4SVANPRO).TypeHandle);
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
