/*
 * The static constructor initializes four other types in order, then calls an empty Initialize; a
 * nested class declares one field.
 */
using System.Runtime.CompilerServices;

namespace untClasseProcCancNFe.Units
{
	public sealed class untClasseProcCancNFe
	{
		static untClasseProcCancNFe()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(untClasseProcCancNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			// This also forces every dependency of untClasseRetCancNFe, so the next call runs only
			// that type's own constructor.
			RuntimeHelpers.RunClassConstructor(typeof(untClasseCancNFe.Units.untClasseCancNFe).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetCancNFe.Units.untClasseRetCancNFe).TypeHandle);
			Initialize();
		}
		
		public static void Initialize()
		{
		}

		sealed class TypeReferences
		{
			TProcCancNFe TProcCancNFe;
		}		

	}
}
