/*
 * On first use, the static constructor initializes five other types in order, then calls an empty
 * Initialize; a private nested class declares five fields.
 */
using System.Runtime.CompilerServices;

namespace untClasseRetConsReciNFe.Units
{
	public sealed class untClasseRetConsReciNFe
	{
		static untClasseRetConsReciNFe()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetConsReciNFe).TypeHandle);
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
		/// Declares fields naming a byte array, three types and an array of TProtNFe; none has an
		/// initializer.
		/// </summary>
		sealed class TypeReferences
		{
			byte[] byteArray;
			TProtNFeInfProt TProtNFeInfProt;
			TProtNFe TProtNFe;
			TProtNFe[] TProtNFeArray;
			TRetConsReciNFe TRetConsReciNFe;
		}		

	}
}
