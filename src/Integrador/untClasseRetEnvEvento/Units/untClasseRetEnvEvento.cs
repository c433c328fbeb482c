/*
 * On first use, the static constructor initializes three other types in order, then calls an empty
 * Initialize; a private nested class declares four fields.
 */
using System.Runtime.CompilerServices;

namespace untClasseRetEnvEvento.Units
{
	public sealed class untClasseRetEnvEvento
	{
		static untClasseRetEnvEvento()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetEnvEvento).TypeHandle);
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
			TretEventoInfEvento TretEventoInfEvento;
			TretEvento TretEvento;
			/// <summary>
			/// Array form of TretEvento, placed after its element type and before TRetEnvEvento.
			/// </summary>
			TretEvento[] TretEventoArray;
			TRetEnvEvento TRetEnvEvento;
		}		

	}
}
