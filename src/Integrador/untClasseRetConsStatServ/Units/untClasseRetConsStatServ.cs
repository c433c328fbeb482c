/*
 * On first use, the static constructor initializes two other types in order, then calls an empty
 * Initialize; a nested class declares one field.
 */
using System.Runtime.CompilerServices;

namespace untClasseRetConsStatServ.Units
{
	public sealed class untClasseRetConsStatServ
	{
		static untClasseRetConsStatServ()
		{
			// Unit Initialization
			RuntimeHelpers.RunClassConstructor(typeof(untClasseRetConsStatServ).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			Initialize();
		}
		
		public static void Initialize()
		{
		}

		/// <summary>
		/// Its field only names TRetConsStatServ.
		/// </summary>
		sealed class TypeReferences
		{
			TRetConsStatServ TRetConsStatServ;
		}		

	}
}
