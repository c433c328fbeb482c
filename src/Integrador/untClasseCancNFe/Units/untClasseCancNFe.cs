/*
 * On first use, the static constructor initializes six other types in order, then calls an empty
 * Initialize; a nested class declares fields of two types.
 */
using System.Runtime.CompilerServices;

namespace untClasseCancNFe.Units
{
	public sealed class untClasseCancNFe
	{
		static untClasseCancNFe()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(untClasseCancNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseAssinaturaDigital.Units.untClasseAssinaturaDigital).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			// If any earlier dependency throws, this line and Initialize never run.
			RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			Initialize();
		}
		
		public static void Initialize()
		{
		}

		/// <summary>
		/// Private nested class whose fields only name the two types listed.
		/// </summary>
		sealed class TypeReferences
		{
			TCancNFeInfCanc TCancNFeInfCanc;
			TCancNFe TCancNFe;
		}		

	}
}
