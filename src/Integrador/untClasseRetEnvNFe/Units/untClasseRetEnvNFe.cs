/*
 * On first use, the static constructor initializes three other types in order, then calls an empty
 * Initialize; a private nested class declares six fields.
 */
using System.Runtime.CompilerServices;

namespace untClasseRetEnvNFe.Units
{
	public sealed class untClasseRetEnvNFe
	{
		static untClasseRetEnvNFe()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetEnvNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseAssinaturaDigital.Units.untClasseAssinaturaDigital).TypeHandle);
			Initialize();
		}
		
		public static void Initialize()
		{
		}

		sealed class TypeReferences
		{
			TRetEnviNFeInfRec TRetEnviNFeInfRec;
			/// <summary>
			/// A plain byte array sits between TRetEnviNFeInfRec and TProtNFeInfProt; like the
			/// other fields it has no initializer.
			/// </summary>
			byte[] byteArray;
			TProtNFeInfProt TProtNFeInfProt;
			TProtNFe TProtNFe;
			TProtNFe[] TProtNFeArray;
			TRetEnviNFe TRetEnviNFe;
		}		

	}
}
