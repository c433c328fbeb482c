/*
 * Packs the current Shift, Ctrl and Alt key state into a TShiftState set. On first use of the
 * class, it makes the class constructors of the units it depends on run before its own
 * initialization, which is empty.
 */
namespace Elrevia.Vcl.Units
{
	using System; // base
	using System.Collections; // base
	using System.ComponentModel; // base
	using System.Diagnostics; // base
	using System.IO; // base
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices; // base

	using Elrevia.Delphi; // base
	using Elrevia.Vcl;
	using WColor = Elrevia.Vcl.TColor; // base
	using WFont = Elrevia.Vcl.TFont;
	using TObject = System.Object; // base
	using APPL = System.Environment; // base
#pragma warning disable 0219, 0414, 0169

	public sealed class DBCGrids {
		#region Global
		#pragma warning restore CS1574, CS1584, CS1591
		/// <summary>
		/// GetKeyState returns a negative value when the key is held down. Each held key adds its
		/// flag, so Shift plus Alt gives ssShift | ssAlt, and no held keys give an empty set.
		/// VK_MENU is the Alt key.
		/// </summary>
		internal static TShiftState GetShiftState()
		{
			TShiftState result = 0;
			if (Windows.GetKeyState((int)Windows.VK_SHIFT) < 0)
			{
				result |= TShiftState.ssShift;
			}
			if (Windows.GetKeyState((int)Windows.VK_CONTROL) < 0)
			{
				result |= TShiftState.ssCtrl;
			}
			if (Windows.GetKeyState((int)Windows.VK_MENU) < 0)
			{
				result |= TShiftState.ssAlt;
			}
			return result;
		}
		#pragma warning disable CS1574, CS1584, CS1591
		#endregion /* Global */

		// Initialization code for this unit
		public static new void __Init__() 
		{
		}

		#region Class Constructor
		/// <summary>
		/// RunClassConstructor runs each listed type's static constructor at most once, so those
		/// units are initialized before __Init__ is called.
		/// </summary>
		static DBCGrids() {
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Menus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBConsts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(VDBConsts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			DBCGrids.__Init__();
		}
		#endregion /* Class Constructor */
	}
}
