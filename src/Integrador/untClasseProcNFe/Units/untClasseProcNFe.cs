/*
 * The static constructor initializes four other types in order, then calls an empty Initialize; a
 * nested class declares one field.
 */
using System.Runtime.CompilerServices;

namespace untClasseProcNFe.Units
{
	public sealed class untClasseProcNFe
	{
		static untClasseProcNFe()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(untClasseProcNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
			// Its constructor also forces untClasseAssinaturaDigital, Dialogs and SysUtils, unless
			// they already ran.
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetConsReciNFe.Units.untClasseRetConsReciNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			Initialize();
		}
		
		public static void Initialize()
		{
		}

		sealed class TypeReferences
		{
			TNfeProc TNfeProc;
		}		

	}
}
