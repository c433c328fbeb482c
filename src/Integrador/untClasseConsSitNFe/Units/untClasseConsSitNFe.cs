/*
 * On first use, the static constructor initializes nine other types in the listed order, then
 * calls an empty Initialize. A private nested class declares one field of one type.
 */
using System.Runtime.CompilerServices;

namespace untClasseConsSitNFe.Units
{
	public sealed class untClasseConsSitNFe
	{
		static untClasseConsSitNFe()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConsSitNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseAssinaturaDigital.Units.untClasseAssinaturaDigital).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			// This type's own constructor also forces System, untClasseConfig and untConsts; the
			// first two already ran above, so of those only untConsts can run for the first time
			// here.
			RuntimeHelpers.RunClassConstructor(typeof(Consulta.Units.NFeEvvoNextocolo4).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ConsultaSVANPRO.Units.NFeEvvoNextocolo4SVANPRO).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ConsultaSVANHOM.Units.NFeEvvoNextocolo4SVANHOM).TypeHandle);
			Initialize();
		}
		
		public static void Initialize()
		{
		}

		sealed class TypeReferences
		{
			TConsSitNFe TConsSitNFe;
		}		

	}
}
