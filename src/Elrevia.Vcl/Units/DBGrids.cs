/*
 * Holds helpers shared by data-aware grids: raising grid errors, discarding a pending window
 * message, drawing cell text, and deciding whether a field can be edited. One off-screen bitmap is
 * shared by reference count. UsesBitmap creates it on the first call, and ReleaseBitmap frees it
 * when the count returns to zero. WriteText draws on it whenever the canvas cannot show the brush
 * colour exactly.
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

	public sealed class DBGrids {
		#region const
		#pragma warning restore CS1574, CS1584, CS1591
		/// <summary>
		/// Combines the four title flags (colour, caption, alignment and font) into one set.
		/// </summary>
		public const TColumnValue ColumnTitleValues = TColumnValue.cvTitleColor | TColumnValue.cvTitleCaption | 
			TColumnValue.cvTitleAlignment | TColumnValue.cvTitleFont;
		#pragma warning disable CS1574, CS1584, CS1591
		public const ushort cm_DeferLayout = 1124;
		public const byte IndicatorWidth = 11;
		#endregion /* const */

		// Initialization code for this unit
		public static new void __Init__() 
		{
		}

		#region Class Constructor
		static DBGrids() {
			// The DrawText call indexes this table by the alignment's ordinal, so the entries must
			// stay in the order left, right, centre. Every entry adds word wrapping, tab expansion
			// and no prefix handling.
			DBGrids.AlignFlags = new uint[] {Windows.DT_LEFT | Windows.DT_WORDBREAK | Windows.DT_EXPANDTABS | Windows.DT_NOPREFIX, 
				Windows.DT_RIGHT | Windows.DT_WORDBREAK | Windows.DT_EXPANDTABS | Windows.DT_NOPREFIX, 
				Windows.DT_CENTER | Windows.DT_WORDBREAK | Windows.DT_EXPANDTABS | Windows.DT_NOPREFIX};
			// Indexed by the right-to-left flag: 0 adds nothing, and 1 adds DT_RTLREADING.
			DBGrids.RTL = new uint[] {0, Windows.DT_RTLREADING};
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Grids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ImgList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Menus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBConsts).TypeHandle);
			DBGrids.__Init__();
		}
		#endregion /* Class Constructor */

		#region implementation
		#pragma warning restore CS1574, CS1584, CS1591
		internal static TBitmap DrawBitmap;
		internal static int UserCount;
		internal static readonly uint[] AlignFlags;
		internal static readonly uint[] RTL;

		/// <summary>
		/// Always throws, so callers never see it return.
		/// </summary>
		internal static void RaiseGridError(string S)
		{
			throw new EInvalidGridOperation(S);
		}

		/// <summary>
		/// Removes one pending message with the given number for the window; the final argument 1
		/// is PM_REMOVE. If the message removed is WM_QUIT, the quit request is posted again so it
		/// is not lost.
		/// </summary>
		internal static void KillMessage(IntPtr Wnd, int Msg)
		{
			tagMSG Msg0 = new tagMSG();
			Msg0.message = 0U;
			if (Windows.PeekMessage(out Msg0, Wnd, (uint)Msg, (uint)Msg, 1U) != false && Msg0.message == Messages.WM_QUIT)
			{
				Windows.PostQuitMessage((int)Msg0.wParam);
			}
		}

		/// <summary>
		/// Each call must be matched by one ReleaseBitmap, and only the first call creates the
		/// bitmap.
		/// </summary>
		internal static void UsesBitmap()
		{
			if (DBGrids.UserCount == 0)
			{
				DBGrids.DrawBitmap = new TBitmap();
			}
			DBGrids.UserCount++;
		}

		internal static void ReleaseBitmap()
		{
			DBGrids.UserCount--;
			if (DBGrids.UserCount == 0)
			{
				// FreeAndNil needs a ref to an object variable. So the field is copied out, freed
				// and set to null, and the null is written back.
				TObject Obj0 = DBGrids.DrawBitmap;
				SysUtils.FreeAndNil(ref Obj0);
				DBGrids.DrawBitmap = Obj0 as TBitmap;
			}
		}

		#pragma warning disable 169
		internal static void WriteText(TCanvas ACanvas, TRect ARect, int DX, int DY, string Text, TAlignment Alignment, bool ARightToLeft)
		{
			TCanvas WorkCanvas;
			uint NearestColor = (uint)Graphics.ColorToRGB(ACanvas.Brush.Color);
			// When the device can show the brush colour exactly, text is drawn straight onto the
			// canvas. Otherwise it is drawn on the shared bitmap and copied across, which requires
			// an earlier UsesBitmap call.
			if (Windows.GetNearestColor(ACanvas.Handle, NearestColor) == NearestColor)
			{
				// On a right-to-left canvas with left-to-right text, left and right alignment are
				// swapped.
				if (ACanvas.CanvasOrientation == TCanvasOrientation.coRightToLeft && !ARightToLeft)
				{
					Controls.ChangeBiDiModeAlignment(ref Alignment);
				}
				int x;
				switch (Alignment)
				{
					case TAlignment.taLeftJustify:
					{
						x = ARect.Left + DX;
						break;

					}
					case TAlignment.taRightJustify:
					{
						// Right alignment ignores DX and leaves a 3-pixel gap at the right edge.
						x = ARect.Right - ACanvas.TextWidth(Text) - 3;
						break;

					}
					default:
					{
						// Centre alignment starts at the rect's midpoint minus half the text
						// width. For Left 10, Right 110 and a text width of 40, x is 10 + 50 - 20
						// = 40. DY is added to the top in every case.
						x = ARect.Left + (int)((uint)(ARect.Right - ARect.Left) >> 1) - (int)(
							(uint)ACanvas.TextWidth(Text) >> 1);
						break;

					}
				}
				ACanvas.TextRect(ARect, x, ARect.Top + DY, Text);
			}
			else
			{
				DBGrids.DrawBitmap.Canvas.Lock();
				try
				{
					// The bitmap only grows, so it always fits the largest cell drawn so far.
					DBGrids.DrawBitmap.Width = System.Math.Max(DBGrids.DrawBitmap.Width, ARect.Right - ARect.Left);
					int temp385 = DBGrids.DrawBitmap.Height;
					int temp386 = ARect.Bottom - ARect.Top;
					DBGrids.DrawBitmap.Height = System.Math.Max(temp385, temp386);
					TRect DrawRect_ = Types.Rect(DX, DY, ARect.Right - ARect.Left - 1, ARect.Bottom - ARect.Top - 1);
					TRect BkRect = Types.Rect(0, 0, ARect.Right - ARect.Left, ARect.Bottom - ARect.Top);
					WorkCanvas = DBGrids.DrawBitmap.Canvas;
					WorkCanvas.Font = ACanvas.Font;
					WorkCanvas.Font.Color = ACanvas.Font.Color;
					WorkCanvas.Brush = ACanvas.Brush;
					WorkCanvas.Brush.Style = TBrushStyle.bsSolid;
					WorkCanvas.FillRect(BkRect);
					// Background mode 1 is TRANSPARENT, so the filled background shows through
					// behind the text.
					Windows.SetBkMode(WorkCanvas.Handle, 1);
					// Unlike the direct path, this path swaps the alignment on any right-to-left
					// canvas, whatever ARightToLeft is.
					if (ACanvas.CanvasOrientation == TCanvasOrientation.coRightToLeft)
					{
						Controls.ChangeBiDiModeAlignment(ref Alignment);
					}
					Windows.DrawText(WorkCanvas.Handle, Text, (Text != null) ? Text.Length : 0, ref DrawRect_, DBGrids.AlignFlags[(int)Alignment] |
						 DBGrids.RTL[(ARightToLeft != false) ? 1 : 0]);
					if (ACanvas.CanvasOrientation == TCanvasOrientation.coRightToLeft)
					{
						int Swap0 = ARect.Left;
						ARect.Left = ARect.Right;
						ARect.Right = Swap0;
					}
					ACanvas.CopyRect(ARect, DBGrids.DrawBitmap.Canvas, BkRect);
				}
				finally
				{
					DBGrids.DrawBitmap.Canvas.Unlock();
				}
			}
		}
		#pragma warning restore 169

		/// <summary>
		/// A field marked read-only stays read-only. A lookup field is read-only unless its dataset
		/// has a field found by its KeyFields and that field is writable. With no dataset, or no
		/// such field, it is read-only.
		/// </summary>
		internal static bool ReadOnlyField(TField Field)
		{
			bool result = Field.ReadOnly;
			if (!result && Field.FieldKind == TFieldKind.fkLookup)
			{
				result = true;
				if (Field.DataSet != null)
				{
					TField LookupField = Field.DataSet.FindField(Field.KeyFields);
					if (LookupField != null)
					{
						result = LookupField.ReadOnly;
					}
				}
			}
			return result;
		}
		#pragma warning disable CS1574, CS1584, CS1591
		#endregion /* implementation */
	}
}
