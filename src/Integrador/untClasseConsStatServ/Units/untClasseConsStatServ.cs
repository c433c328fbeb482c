/*
 * On first use, the static constructor initializes eight other types in the listed order, then
 * calls an empty Initialize; a private nested class declares one field of one type.
 */
using System.Runtime.CompilerServices;

namespace untClasseConsStatServ.Units
{
	public sealed class untClasseConsStatServ
	{
		static untClasseConsStatServ()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConsStatServ).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			// Each of these three also forces System, untClasseConfig and untConsts; the first two
			// already ran above, so only untConsts can be new here.
			RuntimeHelpers.RunClassConstructor(typeof(StatusServico.Units.NFeStatusServico4).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StatusServicoSVANPRO.Units.NFeStatusServico4SVANPRO).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StatusServicoSVANHOM.Units.NFeStatusServico4SVANHOM).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			Initialize();
		}
		
		public static void Initialize()
		{
		}

		sealed class TypeReferences
		{
			TConsStatServ TConsStatServ;
		}		

	}
}
