/*
 * Supplies helpers for data-aware controls: comparing variant values, and deciding whether a
 * field's alignment may be mirrored for right-to-left display. Initialization fills the navigator
 * button name table and creates one TDBScreen object, which Db exposes both as its screen and as
 * its application interface. The class constructor first runs the constructors of the units it
 * uses, so Db is ready when those fields are set.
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

	public sealed class DBCtrls {
		#region const
		public const ushort InitRepeatPause = 400;
		public const byte RepeatPause = 100;
		public const byte SpaceSize = 5;
		#endregion /* const */

		/// <summary>Whether two variants hold the same value (numbers by value); false where they can't be compared.</summary>
		public static bool VarEquals(object V1, object V2)
		{
			try
			{
				// A null matches only null and a DBNull matches only DBNull, so null against
				// DBNull gives false.
				if (V1 == null || V2 == null || V1 is DBNull || V2 is DBNull)
					return (V1 == null && V2 == null) || (V1 is DBNull && V2 is DBNull);
				// Convertible values that are neither strings nor dates are compared as decimals,
				// so int 1 equals double 1.0 and true equals 1. A conversion that throws, such as
				// one on a NaN double, ends in the catch and gives false.
				if (V1 is IConvertible && V2 is IConvertible && !(V1 is string) && !(V2 is string) && !(V1 is DateTime) && !(V2 is DateTime))
					return Convert.ToDecimal(V1) == Convert.ToDecimal(V2);
				// If either side is a string, both are converted to text and compared ordinally,
				// so "5" equals the integer 5.
				if (V1 is string || V2 is string)
					return string.Equals(Convert.ToString(V1), Convert.ToString(V2), StringComparison.Ordinal);
				return V1.Equals(V2);
			}
			catch (Exception)
			{
				return false;
			}
		}

		// Initialization code for this unit
		public static new void __Init__() 
		{
			DBCtrls.BtnTypeName = new string[] {"FIRST", "PRIOR", "NEXT", "LAST", "INSERT", "DELETE", "EDIT", 
				"POST", "CANCEL", "REFRESH"};
			DBCtrls.SearchTickCount = 0;
			Db.DBScreen = new TDBScreen();
			// The cast reuses the same object, so DBScreen and DBApplication refer to one
			// instance.
			Db.DBApplication = (IDBApplication)Db.DBScreen;
		}

		#region Class Constructor
		static DBCtrls() {
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Menus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Mask).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WinUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBConsts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(VDBConsts).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBLogDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBPWDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Clipbrd).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Themes).TypeHandle);
			DBCtrls.__Init__();
		}
		#endregion /* Class Constructor */

		#region implementation
		#pragma warning restore CS1574, CS1584, CS1591
		internal static string[] BtnTypeName;
		internal static int SearchTickCount;

		/// <summary>
		/// Returns false for a field whose type lies in the enum range ftSmallint to ftDateTime,
		/// other than ftBoolean. It also returns false for ftAutoInc and ftFMTBcd; every other
		/// field type gives true. With no field, only centred alignment is refused.
		/// </summary>
		public static bool OkToChangeFieldAlignment(TField AField, TAlignment Alignment)
		{
			bool result;
			if (AField != null)
			{
				result = !((AField.DataType >= TFieldType.ftSmallint && AField.DataType <= TFieldType.ftDateTime && AField.DataType != TFieldType.ftBoolean) || 
					AField.DataType == TFieldType.ftAutoInc || AField.DataType == TFieldType.ftFMTBcd);
			}
			else
			{
				result = Alignment != TAlignment.taCenter;
			}
			return result;
		}

		/// <summary>
		/// True only when the locale is Middle Eastern, the control's BiDiMode is bdRightToLeft and
		/// the alignment may be changed. A null field counts as left-justified, so it passes the
		/// alignment test. AControl is dereferenced and must not be null.
		/// </summary>
		public static bool DBUseRightToLeftAlignment(TControl AControl, TField AField)
		{
			TAlignment Alignment;
			if (AField != null)
			{
				Alignment = AField.Alignment;
			}
			else
			{
				Alignment = TAlignment.taLeftJustify;
			}
			bool result = SysUtils.SysLocale.MiddleEast && AControl.BiDiMode == TBiDiMode.bdRightToLeft && OkToChangeFieldAlignment(AField, Alignment);
			return result;
		}
		#pragma warning disable CS1574, CS1584, CS1591
		#endregion /* implementation */
	}
}
