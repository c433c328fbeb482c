/*
 * First use of this type runs its static constructor, which initializes two other types in order,
 * then calls an empty Initialize.
 */
using System.Runtime.CompilerServices;

namespace RecepcaoEventoSVAN.Units
{
	public sealed class NFerecepcaoeventoSVAN
	{
		static NFerecepcaoeventoSVAN()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(NFerecepcaoeventoSVAN).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			Initialize();
		}
		
		/// <summary>
		/// Does nothing itself.
		/// </summary>
		public static void Initialize()
		{
		}
	}
}
