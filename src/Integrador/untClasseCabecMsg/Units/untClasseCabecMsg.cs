/*
 * On first use, the static constructor initializes two other types in order, then calls an empty
 * Initialize.
 */
using System.Runtime.CompilerServices;

namespace untClasseCabecMsg.Units
{
	public sealed class untClasseCabecMsg
	{
		static untClasseCabecMsg()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(untClasseCabecMsg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			// Initialized after the System type above.
			RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			Initialize();
		}
		
		public static void Initialize()
		{
		}
	}
}
