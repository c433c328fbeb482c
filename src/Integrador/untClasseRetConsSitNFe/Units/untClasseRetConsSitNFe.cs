/*
 * On first use, the static constructor initializes eight other types in order, then calls an empty
 * Initialize; a private nested class declares two fields.
 */
using System.Runtime.CompilerServices;

namespace untClasseRetConsSitNFe.Units
{
	public sealed class untClasseRetConsSitNFe
	{
		static untClasseRetConsSitNFe()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetConsSitNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseAssinaturaDigital.Units.untClasseAssinaturaDigital).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			// Its dependencies were all forced above, so this call only runs that type's own
			// constructor.
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetConsReciNFe.Units.untClasseRetConsReciNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetCancNFe.Units.untClasseRetCancNFe).TypeHandle);
			// Through untClasseEnvEvento this chains on to the three RecepcaoEvento types, so they
			// are initialized before Initialize here.
			RuntimeHelpers.RunClassConstructor(typeof(untClasseProcEvento.Units.untClasseProcEvento).TypeHandle);
			Initialize();
		}
		
		public static void Initialize()
		{
		}

		sealed class TypeReferences
		{
			untClasseProcEvento.TProcEvento[] TProcEventoArray;
			TRetConsSitNFe TRetConsSitNFe;
		}		

	}
}
