/*
 * Carries no fields or members of its own; its static constructor only forces four dependency
 * units to initialize in the listed order and then calls the empty Inicializar.
 */
using Elrevia.Delphi.Units;
using untClasseBase.Units;
using untClasseEnviNFe.Units;
using untClasseRetConsReciNFe.Units;
namespace untClasseResEvento.Units
{
	public sealed class untClasseResEvento
	{
		static untClasseResEvento()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseRetConsReciNFe.Units.untClasseRetConsReciNFe).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			// Runs after every dependency above, so anything added to Inicializar can rely on them
			// being initialized.
			Inicializar();
		}

		public static void Inicializar()
		{
		}
	}
}
