/*
 * Displays a scrolling, data-bound list of rows from a lookup dataset and lets the user pick one,
 * whose key field becomes the control's key value. SetBounds sizes the list link's buffer to the
 * number of visible rows. ListLinkDataChanged copies the cursor's buffer row and the buffered
 * count into FRecordIndex and FRecordCount. The keyboard, mouse, scroll-bar and timer handlers use
 * those two values to turn a target row into a relative MoveBy on the dataset, then call
 * SelectCurrent. Paint reads each buffered row by switching the link's active record and restores
 * it afterwards. RowCount is never streamed, because SetBounds derives it from the height.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>Bind to a lookup data set</summary>
	[TUnitName("Elrevia.Vcl.DBCtrls")]
	public class TDBLookupListBox : TDBLookupControl
	{
		/// <summary>
		/// Buffer row, counted from the top visible row, that holds the dataset's current record.
		/// It is refreshed in ListLinkDataChanged and subtracted from a target row to get a
		/// relative move.
		/// </summary>
		internal int FRecordIndex;

		/// <summary>
		/// Number of records actually in the link's buffer; rows at or beyond it are painted as
		/// empty.
		/// </summary>
		internal int FRecordCount;

		/// <summary>
		/// Number of whole text rows that fit in the client area; it is set in SetBounds and never
		/// drops below 1.
		/// </summary>
		internal int FRowCount;

		internal TBorderStyle FBorderStyle;

		/// <summary>
		/// When set, a mouse click does not take focus, and the focus rectangle is drawn even
		/// without focus.
		/// </summary>
		internal bool FPopup;

		/// <summary>
		/// False only when there is no key value and the list cursor is at the beginning; Paint
		/// then puts the focus rectangle on the first row.
		/// </summary>
		internal bool FKeySelected;

		/// <summary>
		/// True from a left-button press until release or cancel-mode; while it is set, mouse moves
		/// drag the selection.
		/// </summary>
		internal bool FTracking;

		/// <summary>
		/// Records whether timer id 1 is armed, so StopTimer only kills a timer that was set.
		/// </summary>
		internal bool FTimerActive;

		/// <summary>
		/// Raised by SelectCurrent so that KeyValueChanged does not relocate the list while the
		/// selection itself is changing the key.
		/// </summary>
		internal bool FLockPosition;

		/// <summary>
		/// Last tracked mouse Y in client pixels. It may lie above or below the client area, and
		/// that is what drives TimerScroll.
		/// </summary>
		internal int FMousePos;

		/// <summary>
		/// Display text of the list field for the current key, exposed through SelectedItem.
		/// </summary>
		internal string FSelectedItem;

		/// <summary>
		/// Returns the buffer row whose key field equals the current key value, or -1 when the key
		/// is null or not among the buffered rows. Each row is read by switching
		/// ListLink.ActiveRecord and switching straight back to FRecordIndex, so the cursor is
		/// restored whichever way the loop ends.
		/// </summary>
		internal int GetKeyIndex()
		{
			if (!Elrevia.Vcl.Units.Variants.VarIsNull(FKeyValue))
			{
				for (int index = 0; index < FRecordCount; index++)
				{
					ListLink.ActiveRecord = index;
					object value = FKeyField.Value;
					ListLink.ActiveRecord = FRecordIndex;
					if (Elrevia.Vcl.Units.DBCtrls.VarEquals(value, FKeyValue))
					{
						return index;
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Selects the current list record's key value while FLockPosition is held. The finally
		/// clears the flag even if the selection throws.
		/// </summary>
		internal void SelectCurrent()
		{
			FLockPosition = true;
			try
			{
				SelectKeyValue(FKeyField.Value);
			}
			finally
			{
				FLockPosition = false;
			}
		}

		/// <summary>
		/// Only Y matters. It is clamped into the client area and divided by the row height to get
		/// a row, and the dataset moves by that row minus FRecordIndex. With 16-pixel rows, Y = 50
		/// and FRecordIndex = 1, the row is 3 and MoveBy(2) runs. A Y of -20 is clamped to 0 and
		/// selects the top row.
		/// </summary>
		internal void SelectItemAt(int X, int Y)
		{
			// The base class's list-change counter is raised for the move and lowered in the
			// finally, so it returns to its prior value even if the move fails.
			FListDataChanging++;
			try
			{
				if (Y < 0)
				{
					Y = 0;
				}
				if (Y >= base.ClientHeight)
				{
					Y = base.ClientHeight - 1;
				}
				int tMoveCount = Y / GetTextHeight() - FRecordIndex;
				ListLink.DataSet.MoveBy(tMoveCount);
				SelectCurrent();
			}
			finally
			{
				FListDataChanging--;
			}
		}

		/// <summary>
		/// A new border changes the border size. After the window is recreated, reassigning
		/// RowCount recomputes the height for the same number of rows.
		/// </summary>
		internal void SetBorderStyle(TBorderStyle Value)
		{
			if (FBorderStyle != Value)
			{
				FBorderStyle = Value;
				RecreateWnd();
				RowCount = RowCount;
			}
		}

		/// <summary>
		/// Clamps the count to 1..100 and turns it into a pixel height. This setter only assigns
		/// Height; FRowCount is written only in SetBounds, which derives it from a height.
		/// </summary>
		internal void SetRowCount(int Value)
		{
			if (Value < 1)
			{
				Value = 1;
			}
			if (Value > 100)
			{
				Value = 100;
			}
			base.Height = Value * GetTextHeight() + GetBorderSize();
		}

		/// <summary>
		/// Kills timer id 1 on this window, but only when FTimerActive says it was set.
		/// </summary>
		internal void StopTimer()
		{
			if (FTimerActive)
			{
				Elrevia.Vcl.Units.Windows.KillTimer(base.Handle, unchecked((IntPtr)1));
				FTimerActive = false;
			}
		}

		/// <summary>
		/// Ends a drag by stopping auto-scroll, clearing tracking and releasing mouse capture; it
		/// does nothing when no drag is in progress.
		/// </summary>
		internal void StopTracking()
		{
			if (FTracking)
			{
				StopTimer();
				FTracking = false;
				base.MouseCapture = false;
			}
		}

		/// <summary>
		/// When the tracked Y lies outside the client area, scrolls one record toward the mouse and
		/// re-arms the timer. The delay shrinks with distance: 200 ms minus 15 ms per pixel,
		/// floored at 0. Five pixels below the bottom gives 125 ms; fourteen pixels gives -10,
		/// clamped to 0. Inside the area the timer is stopped instead.
		/// </summary>
		internal void TimerScroll()
		{
			int delta = 0;
			int distance = 0;
			if (FMousePos < 0)
			{
				delta = -1;
				distance = -FMousePos;
			}
			if (FMousePos >= base.ClientHeight)
			{
				delta = 1;
				// Counted so that the first pixel below the bottom edge is distance 1.
				distance = FMousePos - base.ClientHeight + 1;
			}
			if (delta == 0)
			{
				StopTimer();
				return;
			}
			FListDataChanging++;
			try
			{
				// MoveBy returns how far the cursor actually moved. At either end of the dataset
				// it returns 0, and the selection is left alone.
				if (ListLink.DataSet.MoveBy(delta) != 0)
				{
					SelectCurrent();
				}
				int interval = 200 - distance * 15;
				if (interval < 0)
				{
					interval = 0;
				}
				// SetTimer with the same id replaces any pending timer, so each tick sets the
				// delay for the next one.
				Elrevia.Vcl.Units.Windows.SetTimer(base.Handle, (IntPtr)1, (uint)interval, null);
				FTimerActive = true;
			}
			finally
			{
				FListDataChanging--;
			}
		}

		/// <summary>
		/// Gives the scroll bar a fixed range of 0..4 only when the buffered records fill every
		/// visible row. The thumb sits at 0 at the beginning, 4 at the end and 2 in between. With
		/// fewer records the range collapses to 0..0. WMVScroll reads thumb positions on the same
		/// 0..4 scale.
		/// </summary>
		internal void UpdateScrollBar()
		{
			int max = 0;
			int nPos = 0;
			max = 0;
			if (FRecordCount == FRowCount)
			{
				max = 4;
				if (!ListLink.DataSet.Bof)
				{
					nPos = ((!ListLink.DataSet.Eof) ? 2 : 4);
				}
			}
			tagSCROLLINFO lpsi = default(tagSCROLLINFO);
			lpsi.cbSize = (uint)Marshal.SizeOf(typeof(tagSCROLLINFO));
			lpsi.fMask = 5u;
			// The bar is rewritten only when reading it fails or its position or maximum differs,
			// which avoids redundant updates on every data change.
			if (Elrevia.Vcl.Units.Windows.GetScrollInfo(base.Handle, 1, ref lpsi) == (LongBool)0 || lpsi.nPos != nPos || lpsi.nMax != max)
			{
				lpsi.nMin = 0;
				lpsi.nMax = max;
				lpsi.nPos = nPos;
				Elrevia.Vcl.Units.Windows.SetScrollInfo(base.Handle, 1, ref lpsi, unchecked((LongBool)(-1)));
			}
		}

		/// <summary>
		/// Under new-style controls a single border's look depends on the 3D setting. The window is
		/// therefore recreated and the height re-snapped to the new border size before the base
		/// handler runs.
		/// </summary>
		[MessageMethod(Messages.CM_CTL3DCHANGED)]
		public virtual void CMCtl3DChanged(ref TMessage Message)
		{
			if (Elrevia.Vcl.Units.Controls.NewStyleControls && FBorderStyle == TBorderStyle.bsSingle)
			{
				RecreateWnd();
				RowCount = RowCount;
			}
			base.CMCtl3DChanged(ref Message);
		}

		/// <summary>
		/// A font change alters the text height, so the height is reassigned after the base handler
		/// has applied the new font.
		/// </summary>
		[MessageMethod(45070)]
		public virtual void CMFontChanged(ref TMessage Message)
		{
			base.CMFontChanged(ref Message);
			base.Height = base.Height;
		}

		/// <summary>
		/// Cancel-mode ends any drag in progress, which releases capture and the auto-scroll timer.
		/// </summary>
		[MessageMethod(Messages.WM_CANCELMODE)]
		public virtual void WMCancelMode(ref TWMNoParams Message)
		{
			StopTracking();
			base.WMCancelMode(ref Message);
		}

		/// <summary>
		/// Each tick of the auto-scroll timer scrolls once more and re-arms itself, or stops once
		/// the mouse is back inside.
		/// </summary>
		[MessageMethod(Messages.WM_TIMER)]
		public virtual void WMTimer(ref TWMTimer Message)
		{
			TimerScroll();
		}

		/// <summary>
		/// Each scroll action becomes one relative move computed from the visible window. With 7
		/// buffered rows and the cursor on row 3, line-up moves by -4 to one record above the top
		/// row and line-down by +4 to one below the bottom. Page-up moves by -9 and page-down by
		/// +9, landing six records beyond the top or bottom edge. The typed search text is reset
		/// first.
		/// </summary>
		[MessageMethod(Messages.WM_VSCROLL)]
		public virtual void WMVScroll(ref TWMScroll Message)
		{
			SearchText = "";
			if ((object)ListLink.DataSet != null)
			{
				FListDataChanging++;
				try
				{
					TDataSet dataSet = ListLink.DataSet;
					switch (Message.ScrollCode)
					{
					case 0:
						dataSet.MoveBy(-FRecordIndex - 1);
						break;
					case 1:
						dataSet.MoveBy(FRecordCount - FRecordIndex);
						break;
					case 2:
						dataSet.MoveBy(-FRecordIndex - FRecordCount + 1);
						break;
					case 3:
						dataSet.MoveBy(FRecordCount - FRecordIndex + FRecordCount - 2);
						break;
					case 4:
						// The thumb position uses UpdateScrollBar's 0..4 scale. The ends jump to
						// the first or last record, 1 and 3 page, and the middle position does
						// nothing.
						switch (Message.Pos)
						{
						case 0:
							dataSet.First();
							break;
						case 1:
							dataSet.MoveBy(-FRecordIndex - FRecordCount + 1);
							break;
						case 2:
							return;
						case 3:
							dataSet.MoveBy(FRecordCount - FRecordIndex + FRecordCount - 2);
							break;
						case 4:
							dataSet.Last();
							break;
						}
						break;
					case 7:
						dataSet.Last();
						break;
					case 6:
						dataSet.First();
						break;
					}
					// The return inside the try still runs the finally that lowers the change
					// counter.
					return;
				}
				finally
				{
					FListDataChanging--;
				}
			}
		}

		/// <summary>
		/// A single border gets an extended style flag when new-style controls and Ctl3D are both
		/// on, and a plain style flag otherwise. With no border, neither flag is added.
		/// </summary>
		protected internal override void CreateParams(ref TCreateParams Params)
		{
			base.CreateParams(ref Params);
			if (FBorderStyle == TBorderStyle.bsSingle)
			{
				if (Elrevia.Vcl.Units.Controls.NewStyleControls && Ctl3D)
				{
					Params.ExStyle |= 0x200u;
				}
				else
				{
					Params.Style |= 0x800000u;
				}
			}
		}

		/// <summary>
		/// The scroll bar is set as soon as the window exists, because ListLinkDataChanged only
		/// updates it once a handle is allocated.
		/// </summary>
		[UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
		protected internal override void CreateWnd()
		{
			base.CreateWnd();
			UpdateScrollBar();
		}

		/// <summary>
		/// Navigation keys act only when CanModify allows; other keys leave delta at 0 and do
		/// nothing here. Step keys move one record, and paging keys move FRowCount - 1 records (6
		/// with 7 rows). Two keys use int.MaxValue sentinels to mean first and last.
		/// </summary>
		protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
		{
			base.KeyDown(ref Key, Shift);
			if (!CanModify())
			{
				return;
			}
			int delta = 0;
			switch (Key)
			{
			case 38:
			case 37:
				delta = -1;
				break;
			case 39:
			case 40:
				delta = 1;
				break;
			case 34:
				delta = FRowCount - 1;
				break;
			case 33:
				delta = 1 - FRowCount;
				break;
			case 36:
				delta = -int.MaxValue;
				break;
			case 35:
				delta = int.MaxValue;
				break;
			}
			if (delta != 0)
			{
				SearchText = "";
				if (delta == -int.MaxValue)
				{
					ListLink.DataSet.First();
				}
				else if (delta == int.MaxValue)
				{
					ListLink.DataSet.Last();
				}
				else
				{
					// Moves are relative to the selected key's row, not the cursor, so the cursor
					// is first brought to the row holding the key. If the key is not buffered,
					// KeyValueChanged relocates the list, and delta is zeroed so the keypress
					// lands on that record instead of stepping past it.
					int keyIndex = GetKeyIndex();
					if (keyIndex >= 0)
					{
						ListLink.DataSet.MoveBy(keyIndex - FRecordIndex);
					}
					else
					{
						KeyValueChanged();
						delta = 0;
					}
					ListLink.DataSet.MoveBy(delta);
				}
				SelectCurrent();
			}
		}

		/// <summary>
		/// After the base handling, every typed character goes to ProcessSearchKey; navigation
		/// keys, clicks and scrolling clear SearchText.
		/// </summary>
		protected internal override void KeyPress(ref char Key)
		{
			base.KeyPress(ref Key);
			ProcessSearchKey(Key);
		}

		/// <summary>
		/// When the list is active and not locked, the cursor is moved to the record with the key.
		/// If LocateKey finds none, the list falls back to its first record. SelectedItem is then
		/// taken from the list field at whatever record is current, or is empty when there is no
		/// list field.
		/// </summary>
		protected internal override void KeyValueChanged()
		{
			if (ListActive && !FLockPosition && !LocateKey())
			{
				ListLink.DataSet.First();
			}
			if ((object)FListField != null)
			{
				FSelectedItem = FListField.DisplayText;
			}
			else
			{
				FSelectedItem = "";
			}
		}

		/// <summary>
		/// Caches the cursor's buffer row and the buffered count, or zeroes them when the list is
		/// inactive. It then refreshes the scroll bar and repaints only if the window exists, so it
		/// can run before the handle is created.
		/// </summary>
		protected internal override void ListLinkDataChanged()
		{
			if (ListActive)
			{
				FRecordIndex = ListLink.ActiveRecord;
				FRecordCount = ListLink.RecordCount;
				// FKeySelected is false only for a null key with the cursor at the beginning of
				// the list.
				FKeySelected = !(Elrevia.Vcl.Units.Variants.VarIsNull(FKeyValue) && ListLink.DataSet.Bof);
			}
			else
			{
				FRecordIndex = 0;
				FRecordCount = 0;
				FKeySelected = false;
			}
			if (HandleAllocated())
			{
				UpdateScrollBar();
				Invalidate();
			}
		}

		/// <summary>
		/// Only the left button acts. It clears the search text, takes focus unless in popup mode,
		/// and returns early without the base handler if focus was refused. A double click fires
		/// DblClick only when it lands on the current row; a single press starts tracking and
		/// selects the row under the mouse.
		/// </summary>
		protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (Button == TMouseButton.mbLeft)
			{
				SearchText = "";
				if (!FPopup)
				{
					SetFocus();
					if (!HasFocus)
					{
						return;
					}
				}
				if (CanModify())
				{
					if ((Shift & TShiftState.ssDouble) != 0)
					{
						if (FRecordIndex == Y / GetTextHeight())
						{
							DblClick();
						}
					}
					else
					{
						base.MouseCapture = true;
						FTracking = true;
						SelectItemAt(X, Y);
					}
				}
			}
			base.MouseDown(Button, Shift, X, Y);
		}

		/// <summary>
		/// While tracking, the row under the mouse is selected, clamped to the edge rows. The raw Y
		/// is stored before TimerScroll decides whether to auto-scroll.
		/// </summary>
		protected internal override void MouseMove(TShiftState Shift, int X, int Y)
		{
			if (FTracking)
			{
				SelectItemAt(X, Y);
				FMousePos = Y;
				TimerScroll();
			}
			base.MouseMove(Shift, X, Y);
		}

		/// <summary>
		/// The release stops tracking first, so no timer scroll follows the final SelectItemAt.
		/// </summary>
		protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (FTracking)
			{
				StopTracking();
				SelectItemAt(X, Y);
			}
			base.MouseUp(Button, Shift, X, Y);
		}

		/// <summary>
		/// Draws one line per visible row. Rows with a record are drawn field by field in columns,
		/// and the row whose key equals the current key is highlighted. Rows past the buffered
		/// count are filled with the background. The focus rectangle goes on the selected row when
		/// the control has focus or is a popup.
		/// </summary>
		protected internal override void Paint()
		{
			base.Canvas.Font = Font;
			int textWidth = base.Canvas.TextWidth("0");
			int textHeight = base.Canvas.TextHeight("0");
			int lastField = ListFields.Count - 1;
			// Grid lines use the button-face colour unless the background already is that colour,
			// in which case the shadow colour keeps them visible.
			if (Elrevia.Vcl.Units.Graphics.ColorToRGB(Color) != Elrevia.Vcl.Units.Graphics.ColorToRGB(Elrevia.Vcl.Units.Graphics.clBtnFace))
			{
				base.Canvas.Pen.Color = Elrevia.Vcl.Units.Graphics.clBtnFace;
			}
			else
			{
				base.Canvas.Pen.Color = Elrevia.Vcl.Units.Graphics.clBtnShadow;
			}
			TRect rect = default(TRect);
			for (int row = 0; row < FRowCount; row++)
			{
				if (Enabled)
				{
					base.Canvas.Font.Color = Font.Color;
				}
				else
				{
					base.Canvas.Font.Color = Elrevia.Vcl.Units.Graphics.clGrayText;
				}
				base.Canvas.Brush.Color = Color;
				// With no key selected, the focus rectangle falls on the first row even though
				// nothing is highlighted.
				bool selected = !FKeySelected && row == 0;
				rect.Top = row * textHeight;
				rect.Bottom = rect.Top + textHeight;
				if (row < FRecordCount)
				{
					// Reads the row's fields by pointing the link at that buffer row; the cursor
					// is restored after the loop.
					ListLink.ActiveRecord = row;
					if (!Elrevia.Vcl.Units.Variants.VarIsNull(FKeyValue) && Elrevia.Vcl.Units.DBCtrls.VarEquals(FKeyField.Value, FKeyValue))
					{
						base.Canvas.Font.Color = Elrevia.Vcl.Units.Graphics.clHighlightText;
						base.Canvas.Brush.Color = Elrevia.Vcl.Units.Graphics.clHighlight;
						selected = true;
					}
					rect.Right = 0;
					for (int fieldIndex = 0; fieldIndex <= lastField; fieldIndex++)
					{
						TField tField = ListFields[fieldIndex] as TField;
						int width;
						// Every column but the last is as wide as its DisplayWidth in "0"
						// characters plus 4 pixels; the last column takes whatever width remains.
						// With a 7-pixel digit, DisplayWidth 10 gives 74 pixels.
						if (fieldIndex < lastField)
						{
							width = tField.DisplayWidth * textWidth + 4;
						}
						else
						{
							width = base.ClientWidth - rect.Right;
						}
						string displayText = tField.DisplayText;
						int offset = 2;
						TAlignment alignment = tField.Alignment;
						if (UseRightToLeftAlignment())
						{
							Elrevia.Vcl.Units.Controls.ChangeBiDiModeAlignment(ref alignment);
						}
						// Left alignment keeps a 2-pixel indent, right alignment leaves 3 pixels
						// at the end, and centre alignment splits the slack. A 60-pixel column
						// with 30-pixel text gives offsets 27 and 15.
						switch (alignment)
						{
						case TAlignment.taRightJustify:
							offset = width - base.Canvas.TextWidth(displayText) - 3;
							break;
						case TAlignment.taCenter:
							offset = (width - base.Canvas.TextWidth(displayText)) / 2;
							break;
						}
						rect.Left = rect.Right;
						rect.Right += width;
						if (Elrevia.Vcl.Units.SysUtils.SysLocale.MiddleEast)
						{
							(base.Canvas as TControlCanvas).UpdateTextFlags();
						}
						base.Canvas.TextRect(rect, rect.Left + offset, rect.Top, displayText);
						// A one-pixel separator line is drawn after each column except the last
						// and counted into rect.Right. Once rect.Right reaches the client width,
						// the remaining fields are skipped.
						if (fieldIndex < lastField)
						{
							base.Canvas.MoveTo(rect.Right, rect.Top);
							base.Canvas.LineTo(rect.Right, rect.Bottom);
							rect.Right++;
							if (rect.Right >= base.ClientWidth)
							{
								break;
							}
						}
					}
				}
				// The full row width is used for the empty-row fill and the focus rectangle.
				rect.Left = 0;
				rect.Right = base.ClientWidth;
				if (row >= FRecordCount)
				{
					base.Canvas.FillRect(rect);
				}
				if (selected && (HasFocus || FPopup))
				{
					base.Canvas.DrawFocusRect(rect);
				}
			}
			// Restores the cursor to its buffer row after the per-row switching; with no records
			// there is nothing to restore.
			if (FRecordCount != 0)
			{
				ListLink.ActiveRecord = FRecordIndex;
			}
		}

		/// <summary>
		/// The finally refreshes the display even if the base update throws. An active list
		/// re-resolves its key and selected text; an inactive one resets the cached counts.
		/// </summary>
		protected internal override void UpdateListFields()
		{
			try
			{
				base.UpdateListFields();
			}
			finally
			{
				if (ListActive)
				{
					KeyValueChanged();
				}
				else
				{
					ListLinkDataChanged();
				}
			}
		}

		/// <summary>
		/// Defaults are double clicks enabled, a width of 121 pixels, a single border and 7 rows,
		/// with the row count turned into a height.
		/// </summary>
		public TDBLookupListBox(Component AOwner)
			: base(AOwner)
		{
			base.ControlStyle |= TControlStyle.csDoubleClicks;
			base.Width = 121;
			FBorderStyle = TBorderStyle.bsSingle;
			RowCount = 7;
		}

		/// <summary>
		/// An action the base control does not handle is offered to the data link; with no data
		/// link it counts as unhandled.
		/// </summary>
		public override bool ExecuteAction(TBasicAction Action)
		{
			return base.ExecuteAction(Action) || (FDataLink?.ExecuteAction(Action) ?? false);
		}

		public override bool UpdateAction(TBasicAction Action)
		{
			return base.UpdateAction(Action) || (FDataLink?.UpdateAction(Action) ?? false);
		}

		/// <summary>
		/// Right-to-left alignment is decided from this control and its bound Field, and Paint uses
		/// the result to flip each column's alignment.
		/// </summary>
		public override bool UseRightToLeftAlignment()
		{
			return Elrevia.Vcl.Units.DBCtrls.DBUseRightToLeftAlignment(this, Field);
		}

		[Browsable(false)]
		[Variant]
		public object KeyValue
		{
			[return: Variant]
			get
			{
				return base.KeyValue;
			}
			[param: In]
			[param: Variant]
			set
			{
				base.KeyValue = value;
			}
		}

		/// <summary>
		/// Set in KeyValueChanged from the list field; empty when there is no list field.
		/// </summary>
		[Browsable(false)]
		public string SelectedItem => FSelectedItem;

		/// <summary>
		/// Snaps the height to whole rows: rows = (height - border) / row height, with a minimum of
		/// 1. With a 4-pixel border and 16-pixel rows, a height of 120 gives 7 rows and a final
		/// height of 116. When the buffer size differs, it is resized to match and the cached
		/// counts are refreshed before the base applies the bounds.
		/// </summary>
		public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			int borderSize = GetBorderSize();
			int rows = (AHeight - borderSize) / GetTextHeight();
			rows = Math.Max(1, rows);
			FRowCount = rows;
			if (ListLink.BufferCount != rows)
			{
				ListLink.BufferCount = rows;
				ListLinkDataChanged();
			}
			base.SetBounds(ALeft, ATop, AWidth, rows * GetTextHeight() + borderSize);
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public TAlign Align
		{
			get
			{
				return base.Align;
			}
			set
			{
				base.Align = value;
			}
		}

		public TAnchors get_Anchors()
		{
			return base.Anchors;
		}

		public void set_Anchors(TAnchors Value)
		{
			base.Anchors = Value;
		}

		public bool stored_Anchors()
		{
			return base.stored_Anchors();
		}

		[Browsable(true)]
		[DefaultValue((short)15)]
		public TBevelEdges BevelEdges
		{
			get
			{
				return base.BevelEdges;
			}
			[param: In]
			set
			{
				base.BevelEdges = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)2)]
		public TBevelCut BevelInner
		{
			get
			{
				return base.BevelInner;
			}
			[param: In]
			set
			{
				base.BevelInner = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)1)]
		public TBevelCut BevelOuter
		{
			get
			{
				return base.BevelOuter;
			}
			[param: In]
			set
			{
				base.BevelOuter = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public TBevelKind BevelKind
		{
			get
			{
				return base.BevelKind;
			}
			[param: In]
			set
			{
				base.BevelKind = value;
			}
		}

		[DefaultValue(1)]
		[Browsable(true)]
		public TBevelWidth BevelWidth
		{
			get
			{
				return base.BevelWidth;
			}
			[param: In]
			set
			{
				base.BevelWidth = value;
			}
		}

		public TBiDiMode get_BiDiMode()
		{
			return base.BiDiMode;
		}

		public void set_BiDiMode(TBiDiMode Value)
		{
			base.BiDiMode = Value;
		}

		public bool stored_BiDiMode()
		{
			return base.stored_BiDiMode();
		}

		/// <summary>
		/// Setting it goes through SetBorderStyle, which recreates the window and keeps the row
		/// count.
		/// </summary>
		[DefaultValue((short)1)]
		[Browsable(true)]
		public TBorderStyle BorderStyle
		{
			get
			{
				return FBorderStyle;
			}
			set
			{
				SetBorderStyle(value);
			}
		}

		public TColor get_Color()
		{
			return base.Color;
		}

		public void set_Color(TColor Value)
		{
			base.Color = Value;
		}

		public bool stored_Color()
		{
			return base.stored_Color();
		}

		[Browsable(true)]
		public TSizeConstraints Constraints
		{
			get
			{
				return base.Constraints;
			}
			[param: In]
			set
			{
				base.Constraints = value;
			}
		}

		public bool get_Ctl3D()
		{
			return base.Ctl3D;
		}

		public void set_Ctl3D(bool Value)
		{
			base.Ctl3D = Value;
		}

		public bool stored_Ctl3D()
		{
			return base.stored_Ctl3D();
		}

		[Browsable(true)]
		public string DataField
		{
			get
			{
				return base.DataField;
			}
			[param: In]
			set
			{
				base.DataField = value;
			}
		}

		[Browsable(true)]
		public TDataSource DataSource
		{
			get
			{
				return base.DataSource;
			}
			set
			{
				base.DataSource = value;
			}
		}

		[DefaultValue((short)(-12))]
		[Browsable(true)]
		public TCursor DragCursor
		{
			get
			{
				return base.DragCursor;
			}
			set
			{
				base.DragCursor = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public TDragKind DragKind
		{
			get
			{
				return base.DragKind;
			}
			set
			{
				base.DragKind = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public TDragMode DragMode
		{
			get
			{
				return base.DragMode;
			}
			set
			{
				base.DragMode = value;
			}
		}

		public bool get_Enabled()
		{
			return base.Enabled;
		}

		public void set_Enabled(bool Value)
		{
			base.Enabled = Value;
		}

		public bool stored_Enabled()
		{
			return base.stored_Enabled();
		}

		public TFont get_Font()
		{
			return base.Font;
		}

		public void set_Font(TFont Value)
		{
			base.Font = Value;
		}

		public bool stored_Font()
		{
			return base.stored_Font();
		}

		[DefaultValue((short)3)]
		[Browsable(true)]
		public TImeMode ImeMode
		{
			get
			{
				return base.ImeMode;
			}
			set
			{
				base.ImeMode = value;
			}
		}

		[Browsable(true)]
		[TImeName]
		public string ImeName
		{
			[return: TImeName]
			get
			{
				return base.ImeName;
			}
			[param: TImeName]
			set
			{
				base.ImeName = value;
			}
		}

		[Browsable(true)]
		public string KeyField
		{
			get
			{
				return base.KeyField;
			}
			[param: In]
			set
			{
				base.KeyField = value;
			}
		}

		[Browsable(true)]
		public string ListField
		{
			get
			{
				return base.ListField;
			}
			[param: In]
			set
			{
				base.ListField = value;
			}
		}

		[DefaultValue(0)]
		[Browsable(true)]
		public int ListFieldIndex
		{
			get
			{
				return base.ListFieldIndex;
			}
			set
			{
				base.ListFieldIndex = value;
			}
		}

		[Browsable(true)]
		public TDataSource ListSource
		{
			get
			{
				return base.ListSource;
			}
			set
			{
				base.ListSource = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public TShortCut NullValueKey
		{
			get
			{
				return base.NullValueKey;
			}
			set
			{
				base.NullValueKey = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool ParentBiDiMode
		{
			get
			{
				return base.ParentBiDiMode;
			}
			set
			{
				base.ParentBiDiMode = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool ParentColor
		{
			get
			{
				return base.ParentColor;
			}
			set
			{
				base.ParentColor = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool ParentCtl3D
		{
			get
			{
				return base.ParentCtl3D;
			}
			set
			{
				base.ParentCtl3D = value;
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool ParentFont
		{
			get
			{
				return base.ParentFont;
			}
			set
			{
				base.ParentFont = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool ParentShowHint
		{
			get
			{
				return base.ParentShowHint;
			}
			set
			{
				base.ParentShowHint = value;
			}
		}

		[Browsable(true)]
		public TPopupMenu PopupMenu
		{
			get
			{
				return base.PopupMenu;
			}
			set
			{
				base.PopupMenu = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool ReadOnly
		{
			get
			{
				return base.ReadOnly;
			}
			set
			{
				base.ReadOnly = value;
			}
		}

		/// <summary>
		/// Reads FRowCount as last derived by SetBounds. Setting it clamps the value to 1..100 and
		/// resizes the height.
		/// </summary>
		public int RowCount
		{
			get
			{
				return FRowCount;
			}
			set
			{
				SetRowCount(value);
			}
		}

		/// <summary>
		/// RowCount is never streamed, since it is derived from the height.
		/// </summary>
		public bool stored_RowCount()
		{
			return false;
		}

		public bool get_ShowHint()
		{
			return base.ShowHint;
		}

		public void set_ShowHint(bool Value)
		{
			base.ShowHint = Value;
		}

		public bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public TTabOrder TabOrder
		{
			get
			{
				return base.TabOrder;
			}
			set
			{
				base.TabOrder = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool TabStop
		{
			get
			{
				return base.TabStop;
			}
			set
			{
				base.TabStop = value;
			}
		}

		public bool get_Visible()
		{
			return base.Visible;
		}

		public void set_Visible(bool Value)
		{
			base.Visible = Value;
		}

		public bool stored_Visible()
		{
			return base.stored_Visible();
		}

		/// <summary>
		/// The event accessors are marked synchronized, so each call locks on this instance while
		/// it reads or writes the base event.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnClick()
		{
			return base.OnClick;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnClick(TNotifyEvent Value)
		{
			base.OnClick = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public bool stored_OnClick()
		{
			return base.stored_OnClick();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TContextPopupEvent get_OnContextPopup()
		{
			return base.OnContextPopup;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnContextPopup(TContextPopupEvent Value)
		{
			base.OnContextPopup = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnDblClick()
		{
			return base.OnDblClick;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDblClick(TNotifyEvent Value)
		{
			base.OnDblClick = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TDragDropEvent get_OnDragDrop()
		{
			return base.OnDragDrop;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDragDrop(TDragDropEvent Value)
		{
			base.OnDragDrop = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TDragOverEvent get_OnDragOver()
		{
			return base.OnDragOver;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDragOver(TDragOverEvent Value)
		{
			base.OnDragOver = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TEndDragEvent get_OnEndDock()
		{
			return base.OnEndDock;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnEndDock(TEndDragEvent Value)
		{
			base.OnEndDock = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TEndDragEvent get_OnEndDrag()
		{
			return base.OnEndDrag;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnEndDrag(TEndDragEvent Value)
		{
			base.OnEndDrag = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnEnter()
		{
			return base.OnEnter;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnEnter(TNotifyEvent Value)
		{
			base.OnEnter = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnExit()
		{
			return base.OnExit;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnExit(TNotifyEvent Value)
		{
			base.OnExit = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TKeyEvent get_OnKeyDown()
		{
			return base.OnKeyDown;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnKeyDown(TKeyEvent Value)
		{
			base.OnKeyDown = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TKeyPressEvent get_OnKeyPress()
		{
			return base.OnKeyPress;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnKeyPress(TKeyPressEvent Value)
		{
			base.OnKeyPress = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TKeyEvent get_OnKeyUp()
		{
			return base.OnKeyUp;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnKeyUp(TKeyEvent Value)
		{
			base.OnKeyUp = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TMouseActivateEvent get_OnMouseActivate()
		{
			return base.OnMouseActivate;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMouseActivate(TMouseActivateEvent Value)
		{
			base.OnMouseActivate = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TMouseEvent get_OnMouseDown()
		{
			return base.OnMouseDown;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMouseDown(TMouseEvent Value)
		{
			base.OnMouseDown = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnMouseEnter()
		{
			return base.OnMouseEnter;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMouseEnter(TNotifyEvent Value)
		{
			base.OnMouseEnter = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnMouseLeave()
		{
			return base.OnMouseLeave;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMouseLeave(TNotifyEvent Value)
		{
			base.OnMouseLeave = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TMouseMoveEvent get_OnMouseMove()
		{
			return base.OnMouseMove;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMouseMove(TMouseMoveEvent Value)
		{
			base.OnMouseMove = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TMouseEvent get_OnMouseUp()
		{
			return base.OnMouseUp;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMouseUp(TMouseEvent Value)
		{
			base.OnMouseUp = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TStartDockEvent get_OnStartDock()
		{
			return base.OnStartDock;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnStartDock(TStartDockEvent Value)
		{
			base.OnStartDock = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TStartDragEvent get_OnStartDrag()
		{
			return base.OnStartDrag;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnStartDrag(TStartDragEvent Value)
		{
			base.OnStartDrag = Value;
		}

		/// <summary>
		/// Forces the DBCtrls unit's class constructor to run before this type is first used.
		/// </summary>
		static TDBLookupListBox()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBCtrls).TypeHandle);
		}
	}
}
