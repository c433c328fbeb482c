/*
 * On first use, the static constructor initializes five other types in order, then calls an empty
 * Initialize; a private nested class declares fields of two types.
 */
using System.Runtime.CompilerServices;

namespace untClasseRetCancNFe.Units
{
	public sealed class untClasseRetCancNFe
	{
		static untClasseRetCancNFe()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetCancNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseAssinaturaDigital.Units.untClasseAssinaturaDigital).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			Initialize();
		}
		
		public static void Initialize()
		{
		}

		/// <summary>
		/// Each field names one type; with no initializers, an instance would hold default values.
		/// </summary>
		sealed class TypeReferences
		{
			TRetCancNFeInfCanc TRetCancNFeInfCanc;
			TRetCancNFe TRetCancNFe;
		}		

	}
}
