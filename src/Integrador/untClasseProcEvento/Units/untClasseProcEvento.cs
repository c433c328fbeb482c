/*
 * The static constructor initializes four other types in order, then calls an empty Initialize; a
 * nested class declares one field.
 */
using System.Runtime.CompilerServices;

namespace untClasseProcEvento.Units
{
	public sealed class untClasseProcEvento
	{
		static untClasseProcEvento()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(untClasseProcEvento).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			// Through its own constructor this also pulls in the three RecepcaoEvento types plus
			// FileCtrl, SysUtils and untConsts.
			RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetEnvEvento.Units.untClasseRetEnvEvento).TypeHandle);
			Initialize();
		}
		
		public static void Initialize()
		{
		}

		sealed class TypeReferences
		{
			TProcEvento TProcEvento;
		}		

	}
}
