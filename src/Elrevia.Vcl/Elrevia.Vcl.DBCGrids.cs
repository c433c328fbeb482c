/*
 * Shows a data set as a grid of ColCount × RowCount cells, one record per cell, with a single live
 * TDBCtrlPanel placed over the current record's cell and every other cell painted as a picture.
 * The data link's BufferCount is set to the cell count. PaintWindow draws each inactive cell by
 * switching the link's ActiveRecord, painting the panel into an off-screen bitmap and copying it
 * into place. Key presses and scroll bar messages become TDBCtrlGridKey codes that DoKey applies,
 * mostly through Scroll. Size changes flow AdjustSize → SetBounds → Reset → DataSetChanged, which
 * repositions the panel and refreshes the scroll bar.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;
using TWndClassInfo = Elrevia.Vcl.TWndClass;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The grid owns one panel (FPanel), not one per record. Cell geometry comes from FPanelWidth,
	/// FPanelHeight, FColCount, FRowCount and FOrientation, so change these through their setters
	/// to keep size, buffer count and panel position in step.
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBCGrids")]
	public class TDBCtrlGrid : TWinControl
	{

		#region Fields

		/// <summary>
		/// Link to the data source. Its BufferCount is the number of cells (see Reset), and its
		/// ActiveRecord picks which buffered record the panel shows while a cell is painted.
		/// </summary>
		internal TDBCtrlGridLink FDataLink;
		internal TCanvas FCanvas;
		/// <summary>
		/// Number of cells that hold a record, set by DataSetChanged: the link's RecordCount (at
		/// least 1) when active, 1 at design time, 0 when inactive.
		/// </summary>
		internal int FPanelCount;
		/// <summary>
		/// Reference count for the off-screen bitmap. CreatePanelBitmap and DestroyPanelBitmap must
		/// be called in pairs, so the GDI objects are made on the first call and deleted on the
		/// last.
		/// </summary>
		internal int FBitmapCount;
		/// <summary>
		/// Screen-compatible bitmap the panel is painted into, sized to the panel when it was
		/// created.
		/// </summary>
		internal IntPtr FPanelBitmap;
		/// <summary>
		/// The bitmap that was selected into FPanelDC before FPanelBitmap; it is put back before
		/// the DC is deleted.
		/// </summary>
		internal IntPtr FSaveBitmap;
		/// <summary>
		/// Memory DC holding FPanelBitmap. It is valid only while FBitmapCount is above zero, which
		/// DrawPanel depends on.
		/// </summary>
		internal IntPtr FPanelDC;
		/// <summary>
		/// Set on focus gain and cleared on focus loss; each change repaints the panel.
		/// </summary>
		internal bool FFocused;
		/// <summary>
		/// True only while a mouse click is changing the current record, so DataSetChanged does not
		/// put focus back on the control that had it at the old position.
		/// </summary>
		internal bool FClicking;
		/// <summary>
		/// True once SelectedColor was set to something other than Color. Until then CMColorChanged
		/// keeps SelectedColor following Color, and this flag also decides whether SelectedColor is
		/// stored.
		/// </summary>
		internal bool FSelColorChanged;
		/// <summary>
		/// Scroll bar selector passed to the scroll info calls, chosen in CreateWnd from the
		/// orientation.
		/// </summary>
		internal int FScrollBarKind;

		#endregion Fields

		#region Class Constructor
		
		static TDBCtrlGrid()
		{
			// Runs the DBCGrids unit's type initializer before this class is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBCGrids).TypeHandle);
		}

		#endregion Class Constructor

		#region Constructors and Destructors

		public TDBCtrlGrid(Component AOwner) : base(AOwner)
		{
			// Opaque because PaintWindow fills every cell and any leftover strip itself.
			ControlStyle = TControlStyle.csOpaque | TControlStyle.csDoubleClicks;
			TabStop = true;
			FDataLink = new TDBCtrlGridLink(this);
			FCanvas = new TCanvas();
			// The one live panel. Its child controls are the field editors that get pictured in
			// every cell.
			FPanel = new TDBCtrlPanel(this, TDBCtrlPanel.bh.ee);
			// Defaults give a 1 × 3 grid of 200 × 72 panels, and AdjustSize below derives the
			// control's size from them.
			FColCount = 1;
			FRowCount = 3;
			FPanelWidth = 200;
			FPanelHeight = 72;
			FPanelBorder = TDBCtrlGridBorder.gbRaised;
			FAllowInsert = true;
			FAllowDelete = true;
			FShowFocus = true;
			// Starts equal to Color, so FSelColorChanged stays false and SelectedColor follows
			// later Color changes.
			FSelectedColor = Color;
			AdjustSize();
		}

		/// <summary>
		/// Frees the canvas and the data link before the inherited teardown, and Disposed_ makes
		/// repeated calls do nothing. FDataLink is null afterwards, which Notification,
		/// ExecuteAction and UpdateAction check for.
		/// </summary>
		public override void Destroy()
		{
			if (Disposed_ == false)
			{
				// FreeAndNil takes an object by reference, so each field goes through a temporary
				// and the nulled value is written back.
				object TObj1 = FCanvas;
				SysUtils.FreeAndNil(ref TObj1);
				FCanvas = TObj1 as TCanvas;
				object TObj2 = FDataLink;
				SysUtils.FreeAndNil(ref TObj2);
				FDataLink = TObj2 as TDBCtrlGridLink;
				base.Destroy();
				Disposed_ = true;
			}
		}

		#endregion Constructors and Destructors

		#region Methods

		/// <summary>
		/// Returns true at once when the grid already has focus or an editor inside the panel has
		/// it (edit mode). Otherwise it tries to take focus and reports whether that worked. The
		/// mouse and scroll handlers do nothing when it fails.
		/// </summary>
		internal bool AcquireFocus()
		{
			bool Result = true;
			if ((Focused() == false) && (EditMode == false))
			{
				SetFocus();
				Result = Focused();
			}
			return Result;
		}

		/// <summary>
		/// Sizes the control to exactly the cell grid, plus one system metric added to the width in
		/// vertical orientation or to the height otherwise. The defaults give 200 × 216 before that
		/// metric. SetBounds subtracts the same metric, so the panel size it derives matches the
		/// current fields. Reset then resizes the link buffer and places the panel.
		/// </summary>
		internal void AdjustSize()
		{
			int AWidth = FPanelWidth * FColCount;
			int AHeight = FPanelHeight * FRowCount;
			if (FOrientation == TDBCtrlGridOrientation.goVertical)
				AWidth += Windows.GetSystemMetrics(2);
			else
				AHeight += Windows.GetSystemMetrics(3);
			SetBounds(Left, Top, AWidth, AHeight);
			Reset();
		}

		/// <summary>
		/// Only the first call allocates. The size is taken from the panel at that moment, so if
		/// the panel is resized while the count is above zero, the bitmap keeps its old size.
		/// </summary>
		internal void CreatePanelBitmap()
		{
			if (FBitmapCount == 0)
			{
				// The bitmap is made compatible with the screen DC, which is released at once; a
				// memory DC then holds the bitmap.
				IntPtr DC = Windows.GetDC(IntPtr.Zero);
				FPanelBitmap = Windows.CreateCompatibleBitmap(DC, Panel.Width, Panel.Height);
				Windows.ReleaseDC(IntPtr.Zero, DC);
				FPanelDC = Windows.CreateCompatibleDC(IntPtr.Zero);
				FSaveBitmap = Windows.SelectObject(FPanelDC, FPanelBitmap);
			}
			FBitmapCount++;
		}

		/// <summary>
		/// Works out which cell holds the current record and how many cells have records, moves the
		/// live panel there, and refreshes the scroll bar. With Reset true, or with no window
		/// handle yet, the panel just gets its new bounds. Otherwise it is moved through its
		/// handle, and focus inside it is kept.
		/// </summary>
		internal void DataSetChanged(bool Reset)
		{
			TWinControl ActiveControl;
			int ANewIndex;
			int ANewCount;
			// At design time one panel is shown at cell 0, with no data.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
			{
				ANewIndex = 0;
				ANewCount = 1;
			}
			else
			{
				if (FDataLink.Active)
				{
					ANewIndex = FDataLink.ActiveRecord;
					ANewCount = FDataLink.RecordCount;
					// An active data set with no records still counts one panel, which keeps the
					// panel visible.
					if (ANewCount == 0)
						ANewCount = 1;
				}
				else
				{
					// With the link inactive there are zero panels, so the panel is hidden below.
					ANewIndex = 0;
					ANewCount = 0;
				}
			}
			ActiveControl = null;
			TRect Bounds = GetPanelBounds(ANewIndex);
			if (Reset || ( ! HandleAllocated() ))
				Panel.BoundsRect = Bounds;
			else
			{
				// If focus is on a control inside the panel (not the panel itself), focus is
				// parked on the panel while it moves. That control is remembered so focus can be
				// restored at the end.
				ActiveControl = (TWinControl) Elrevia.Vcl.Units.Controls.FindControl(Windows.GetFocus());
				if ((object.Equals(ActiveControl, Panel) == false) && (Panel.ContainsControl(ActiveControl) == true))
				{
					Panel.SetFocus();
				}
				else
					ActiveControl = null;
				// Only a changed cell needs a move. The panel is repositioned directly through its
				// handle and redrawn at once.
				if (ANewIndex != FPanelIndex)
				{
					Windows.SetWindowPos(Panel.Handle, IntPtr.Zero, Bounds.Left, Bounds.Top, Bounds.Right - Bounds.Left, Bounds.Bottom - Bounds.Top, 12U);
					Windows.RedrawWindow(Panel.Handle, IntPtr.Zero, IntPtr.Zero, 129U);
				}
			}
			FPanelIndex = ANewIndex;
			FPanelCount = ANewCount;
			Panel.Visible = FPanelCount > 0;
			Panel.Invalidate();
			// A non-reset change repaints the other cells now, because their pictures come from
			// the buffered records.
			if (Reset == false)
			{
				Invalidate();
				Update();
			}
			UpdateScrollBar();
			// Focus goes back to the remembered control unless a mouse click caused the change. In
			// that case WMLButtonDown forwards the click to the control under the cursor instead.
			if ((ActiveControl != null) && (FClicking == false) && (ActiveControl.CanFocus() == true))
			{
				ActiveControl.SetFocus();
			}
		}

		/// <summary>
		/// Releases one reference. On the last one, the saved bitmap is put back into the memory DC
		/// before the DC and the panel bitmap are deleted.
		/// </summary>
		internal void DestroyPanelBitmap()
		{
			FBitmapCount--;
			if (FBitmapCount == 0)
			{
				Windows.SelectObject(FPanelDC, FSaveBitmap);
				Windows.DeleteDC(FPanelDC);
				Windows.DeleteObject(FPanelBitmap);
			}
		}

		/// <summary>
		/// Paints cell Index into DC through the off-screen bitmap, so a CreatePanelBitmap call
		/// must be in effect. For a cell with a record, ActiveRecord is switched to that buffer
		/// slot so the panel's controls show that record. The panel paints itself into the bitmap,
		/// and ActiveRecord is then restored. Cells at or past FPanelCount get only an erased,
		/// unselected background.
		/// </summary>
		internal void DrawPanel(IntPtr DC, int Index)
		{
			int SaveIndex;
			TRect R = GetPanelBounds(Index);
			if (Index < FPanelCount)
			{
				SaveIndex = FDataLink.ActiveRecord;
				FDataLink.ActiveRecord = Index;
				Panel.PaintTo(FPanelDC, 0, 0);
				FDataLink.ActiveRecord = SaveIndex;
			}
			else
				DrawPanelBackground(FPanelDC, Panel.ClientRect, true, false);
			// The bitmap is copied from its top-left corner into the cell rectangle, whose size
			// comes from FPanelWidth and FPanelHeight.
			Windows.BitBlt(DC, R.Left, R.Top, R.Right - R.Left, R.Bottom - R.Top, FPanelDC, 0, 0, 13369376U);
		}

		/// <summary>
		/// With Erase, sets Panel.Color to SelectedColor or Color as a side effect and fills R with
		/// that color. It then draws a raised inner edge when PanelBorder is gbRaised.
		/// </summary>
		internal void DrawPanelBackground(IntPtr DC, /* [System.Runtime.InteropServices.In] */  TRect R, bool Erase, bool Selected)
		{
			IntPtr Brush;
			if (Erase == true )
			{
				if (Selected == true)
					Panel.Color = FSelectedColor;
				else
					Panel.Color = Color;
				Brush = Windows.CreateSolidBrush(Convert.ToUInt32(Elrevia.Vcl.Units.Graphics.ColorToRGB(Panel.Color)));
				Windows.FillRect(DC, ref R, Brush);
				Windows.DeleteObject(Brush);
			}
			if (FPanelBorder == TDBCtrlGridBorder.gbRaised)
			{
				// DrawEdge takes the rectangle by reference, so a copy is passed.
				TRect R2 = R;
				Windows.DrawEdge(DC, ref R2, 4U /*BDR_RAISEDINNER*/, 0xFU /*BF_RECT*/);
			}
		}

		/// <summary>
		/// Finds the next focusable tab-stop control in the panel's tab order, cycling around.
		/// WrapFlag becomes 1 or -1 when the search passed the end or the start, and SelectNext
		/// uses it to move to the next or previous record. Example: three controls, StartControl at
		/// index 2, going forward: i becomes 3 and wraps to 0, and since 0 &lt;= 2 WrapFlag is 1.
		/// </summary>
		internal TWinControl FindNext(TWinControl StartControl, bool GoForward, ref int WrapFlag)
		{
			int i;
			TList TabOrderList = new TList();
			TWinControl Result;
			try
			{
				int StartIndex = 0;
				i = 0;

				Result = StartControl;
				Panel.GetTabOrderList(TabOrderList);
				if (TabOrderList.Count > 0)
				{
					StartIndex = TabOrderList.IndexOf(StartControl);
					// An unknown start control begins at the far end, so the first step lands on
					// index 0 going forward or on the last index going backward.
					if (StartIndex == -1)
					{
						if (GoForward == true)
							StartIndex = TabOrderList.Count - 1;
						else
							StartIndex = 0;
					}
					i = StartIndex;
					do
					{
						if (GoForward == true)
							i++;
						else
						{
							if (i == 0)
								i = TabOrderList.Count;
							i--;
						}
						if (GoForward == true) 
						{
							if (i == TabOrderList.Count)
								i = 0;
						}
						// The loop stops at the first control that can take focus and is a tab
						// stop. After a full cycle back to StartIndex, Result is the control at
						// StartIndex.
						Result = TabOrderList.get_Items(i) as TWinControl;
						if ((Result.CanFocus() == true) && (Result.TabStop == true))
							break;
					} while ( !(i == StartIndex));
				}

				// With an empty list, i and StartIndex both stay 0, so WrapFlag comes out 1
				// forward and -1 backward, and Result is StartControl.
				WrapFlag = 0;
				if (GoForward == true) 
				{
					if (i <= StartIndex)
						WrapFlag = 1;
				} 
				else if (i >= StartIndex)
					WrapFlag = -1;

			}
			finally
			{
				TabOrderList.Free();
			}
			return Result;
		}

		internal TDataSource GetDataSource()
		{
			TDataSource Result = FDataLink.DataSource;
			return Result;
		}

		/// <summary>
		/// True only when the grid window itself lacks focus and the focused window belongs to a
		/// control the grid contains, that is, an editor inside the panel.
		/// </summary>
		internal bool GetEditMode()
		{
			int RetVal;
			if ((Focused() || (ContainsControl((TControl) Elrevia.Vcl.Units.Controls.FindControl(Windows.GetFocus()))) == false))
				RetVal = 0;
			else
				RetVal = 1;
			bool Result = RetVal != 0;
			return Result;
		}

		/// <summary>
		/// Maps a cell index to its rectangle. Vertical orientation fills across each row first;
		/// otherwise cells fill down each column first. With 200 × 72 panels: vertical with
		/// ColCount 2, index 3 is column 1, row 1, giving (200,72)-(400,144). Horizontal with
		/// RowCount 3, index 4 is also column 1, row 1.
		/// </summary>
		internal TRect GetPanelBounds(int Index)
		{
			int Col, Row;
			if (FOrientation == TDBCtrlGridOrientation.goVertical)
			{
				Col = Index % FColCount;
				Row = Index / FColCount;
			}
			else
			{
				Col = Index / FRowCount;
				Row = Index % FRowCount;
			}
			TRect Result = new TRect();
			Result.Left = FPanelWidth * Col;
			Result.Top = FPanelHeight * Row;
			Result.Right = Result.Left + FPanelWidth;
			Result.Bottom = Result.Top + FPanelHeight;
			return Result;
		}

		/// <summary>
		/// Hit test against the current record's cell only. It is false whenever no cell holds a
		/// record.
		/// </summary>
		internal bool PointInPanel(/* [System.Runtime.InteropServices.In] */  TSmallPoint P)
		{
			System.Int16 P_x = P.X;
			System.Int16 P_y = P.Y;
			bool RetVal;
			if (FPanelCount > 0) 
			{
				TPoint Point;
				Point.X = P_x;
				Point.Y = P_y;
				TRect Bounds = GetPanelBounds(FPanelIndex);
				RetVal = Elrevia.Vcl.Units.Types.PtInRect(Bounds, Point);
			}
			else
				RetVal = false;
			bool Result = RetVal;
			return Result;
		}

		/// <summary>
		/// Sizes the link buffer to one record per cell (one at design time). It then repositions
		/// the panel without the focus handling of a normal data change.
		/// </summary>
		internal void Reset()
		{
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
			{
				FDataLink.BufferCount = 1;
			}
			else
				FDataLink.BufferCount = (int) (FColCount * FRowCount);
			DataSetChanged(true);
		}

		/// <summary>
		/// Moves the data set by Inc records (negative means backward). With ScrollLock the view
		/// shifts along with the cursor. Without it, the cursor moves within the visible cells
		/// until it leaves them, and then the view is aligned to whole lines of cells. Nothing
		/// happens when the link is inactive or Inc is 0.
		/// </summary>
		internal void Scroll(int Inc, bool ScrollLock)
		{
			int Diff;
			if (FDataLink.Active && (Inc != 0))
			{
				TDataSet DSet = FDataLink.DataSet;

				// While inserting, the new record is posted if it was edited. An unedited one is
				// cancelled, except when moving forward at Eof, where it is kept. The cursor does
				// not move in this branch.
				if (DSet.State == TDataSetState.dsInsert) 
				{
					DSet.UpdateRecord();
					if (DSet.Modified == true)
						DSet.Post();
					else if ((Inc < 0) || ( ! DSet.Eof ))
						DSet.Cancel();
				}
				else 
				{
					// Leaves any edit first, and disables controls so the several MoveBy steps
					// below do not each cause a redraw.
					DSet.CheckBrowseMode();
					DSet.DisableControls();
					try 
					{
						if (ScrollLock == true) 
						{
							// Going forward, the cursor first moves to the record that will be
							// last visible after the shift, Inc + BufferCount - FPanelIndex - 1
							// ahead. It then moves back by that distance minus Inc, for a net move
							// of Inc. Example: BufferCount 6, FPanelIndex 2, Inc 2 moves 5 ahead,
							// then 3 back. Going backward works the same way through the record
							// that will be first visible (Inc - FPanelIndex).
							if (Inc > 0)
								DSet.MoveBy(Inc - DSet.MoveBy(Inc + FDataLink.BufferCount - FPanelIndex - 1));
							else
								DSet.MoveBy(Inc - DSet.MoveBy(Inc - FPanelIndex));
						} 
						else 
						{
							// A target that is still inside the buffer is a plain move.
							int NewIndex = FPanelIndex + Inc;
							if ((NewIndex >= 0) && (NewIndex < FDataLink.BufferCount))
								DSet.MoveBy(Inc);
							else if (DSet.MoveBy(Inc) == Inc) 
							{
								int Count;
								if (FOrientation == TDBCtrlGridOrientation.goVertical)
									Count = FColCount;
								else
									Count = FRowCount;
								if (Inc > 0)
									Diff = Count - 1 - (NewIndex % Count);
								else
									Diff = 1 - Count - (NewIndex + 1) % Count;
								// The return trip uses the distance actually moved, so a move
								// clipped at either end of the data set still comes back to the
								// same record.
								DSet.MoveBy( - DSet.MoveBy(Diff));
							}
						}
						// A single step forward that lands on Eof appends a new record when
						// AllowInsert is set and the data set can be modified.
						if ((Inc == 1) && DSet.Eof && FAllowInsert && DSet.CanModify)
							DSet.Append();
					} 
					finally
					{
						DSet.EnableControls();
					}
				}
			}
		}

		/// <summary>
		/// Turns a scroll bar message into a grid key and runs it through DoKey, once the grid has
		/// focus. Code 4 depends on the data set. A sequenced one reads the track position and
		/// jumps to that record number. Otherwise the 0..4 range set by UpdateScrollBar maps
		/// positions 0, 1, 3 and 4 to Home, PageUp, PageDown and End. Any other position or code
		/// gives gkNull.
		/// </summary>
		internal void ScrollMessage(ref TWMScroll Message)
		{
			tagSCROLLINFO ScrollInfo = new tagSCROLLINFO();

			if (AcquireFocus() == true) 
			{
				TDBCtrlGridKey Key = TDBCtrlGridKey.gkNull;
				short Code = Message.ScrollCode;
				switch (Code)
				{
					case 0:
						Key = TDBCtrlGridKey.gkScrollUp;
						break;
					case 1:
						Key = TDBCtrlGridKey.gkScrollDown;
						break;
					case 2:
						Key = TDBCtrlGridKey.gkPageUp;
						break;
					case 3:
						Key = TDBCtrlGridKey.gkPageDown;
						break;
					case 6:
						Key = TDBCtrlGridKey.gkHome;
						break;
					case 7:
						Key = TDBCtrlGridKey.gkEnd;
						break;
					case 4:
						if ((FDataLink.Active == true) && (FDataLink.DataSet.IsSequenced() == true))
						{
							ScrollInfo.cbSize = (uint) Marshal.SizeOf(ScrollInfo.GetType());
							ScrollInfo.fMask = 0x17U /*SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS*/;
							Windows.GetScrollInfo(Handle, FScrollBarKind, ref ScrollInfo);
							// Track positions of 1 or less become Home, and positions at or past
							// RecordCount become End. Anything between sets RecNo directly and
							// returns without calling DoKey.
							if (ScrollInfo.nTrackPos <= 1)
								Key = TDBCtrlGridKey.gkHome;
							else if (ScrollInfo.nTrackPos >= FDataLink.DataSet.RecordCount)
								Key = TDBCtrlGridKey.gkEnd;
							else
							{
								FDataLink.DataSet.RecNo = ScrollInfo.nTrackPos;
								return;
							}
						}
						else if (Message.Pos == 0)
							Key = TDBCtrlGridKey.gkHome;
						else if (Message.Pos == 1)
							Key = TDBCtrlGridKey.gkPageUp;
						else if (Message.Pos == 3)
							Key = TDBCtrlGridKey.gkPageDown;
						else if (Message.Pos == 4)
							Key = TDBCtrlGridKey.gkEnd;
						break;
				}
				DoKey(Key);
			} // AcquireFocus == true

		}

		/// <summary>
		/// Moves focus to the next or previous editor in the panel, but only when the form's active
		/// control is inside the grid. If the search wrapped, the data set first moves one record
		/// in that direction. If that move throws, focus goes back to the starting control and the
		/// exception propagates.
		/// </summary>
		internal void SelectNext(bool GoForward)
		{
			TCustomForm ParentForm = Forms.GetParentForm(this, true);
			TWinControl CurControl, NextControl;
			int WrapFlag = 0;
			if (ParentForm != null)
			{
				CurControl = ParentForm.ActiveControl;
				if (ContainsControl(CurControl) == true )
				{
					NextControl = FindNext(CurControl, GoForward, ref WrapFlag);
					TDataSetState dState = FDataLink.DataSet.State;
					// Outside the states from dsEdit up to but not including dsCalcFields, focus
					// moves to the panel itself before the scroll changes the record.
					if ((dState < TDataSetState.dsEdit) || (dState >= TDataSetState.dsCalcFields))
						Panel.SetFocus();
					try
					{
						if (WrapFlag != 0)
							Scroll(WrapFlag, false);
					}
					catch
					{
						CurControl.SetFocus();
						throw;
					}
					// The target may not accept focus after the scroll, so one more search runs
					// from it; the WrapFlag from this second search is not used.
					if (NextControl.CanFocus() == false) 
					{
						NextControl = FindNext(NextControl, GoForward, ref WrapFlag);
					}
					NextControl.SetFocus();
				}
			}
		}

		/// <summary>
		/// Clamps to 1..100, so 0 becomes 1 and 250 becomes 100. The control is resized only when
		/// the value really changes.
		/// </summary>
		internal void SetColCount(int Value)
		{
			if (Value < 1)
				Value = 1;
			if (Value > 100)
				Value = 100;
			if (FColCount != Value) 
			{
				FColCount = Value;
				AdjustSize();
			}
		}

		/// <summary>
		/// After the link is switched, every data-aware control inside the panel is pointed at the
		/// new source and fixed to it.
		/// </summary>
		internal void SetDataSource(TDataSource Value)
		{
			FDataLink.DataSource = Value;
			UpdateDataLinks(Panel, true);
		}

		/// <summary>
		/// Entering edit mode focuses the first tab-stop control found in the panel; if there is
		/// none, nothing happens. Leaving it focuses the grid itself. A value equal to the current
		/// mode does nothing.
		/// </summary>
		internal void SetEditMode(bool Value)
		{
			TWinControl Control;
			if (GetEditMode() != Value) 
			{
				if (Value == true) 
				{
					Control = Panel.FindNextControl(null, true, true, false);
					if (Control != null)
						Control.SetFocus();
				}
				else
					SetFocus();
			}
		}

		/// <summary>
		/// The window is recreated because CreateWnd picks the scroll bar from the orientation.
		/// AdjustSize then moves the system metric to the other axis.
		/// </summary>
		internal void SetOrientation(TDBCtrlGridOrientation Value)
		{
			if (FOrientation != Value) 
			{
				FOrientation = Value;
				RecreateWnd();
				AdjustSize();
			}
		}

		/// <summary>
		/// Both the painted cells and the live panel draw the border, so both are invalidated.
		/// </summary>
		internal void SetPanelBorder(TDBCtrlGridBorder Value)
		{
			if (FPanelBorder != Value) 
			{
				FPanelBorder = Value;
				Invalidate();
				Panel.Invalidate();
			}
		}

		/// <summary>
		/// Clamped to 1..65535, so 0 becomes 1. An unchanged value causes no resize.
		/// </summary>
		internal void SetPanelHeight(int Value)
		{
			if (Value < 1)
				Value = 1;
			if (Value > UInt16.MaxValue)
				Value = 0xFFFF;
			if (FPanelHeight != Value) 
			{
				FPanelHeight = Value;
				AdjustSize();
			}
		}

		/// <summary>
		/// Selects a cell by moving the data set by its distance from the current cell; going from
		/// cell 1 to cell 4 is MoveBy(3). Values at or above PanelCount, or an inactive link, are
		/// ignored. FPanelIndex is not set here; DataSetChanged sets it.
		/// </summary>
		internal void SetPanelIndex(int Value)
		{
			if (FDataLink.Active && Value < PanelCount)
				FDataLink.DataSet.MoveBy(Value - FPanelIndex);
		}

		/// <summary>
		/// Clamped to 1..65535 like PanelHeight. An unchanged value causes no resize.
		/// </summary>
		internal void SetPanelWidth(int Value)
		{
			if (Value < 1)
				Value = 1;
			if (Value > UInt16.MaxValue)
				Value = 0xFFFF;
			if (FPanelWidth != Value) 
			{
				FPanelWidth = Value;
				AdjustSize();
			}
		}

		/// <summary>
		/// Clamps to 1..100 like ColCount.
		/// </summary>
		internal void SetRowCount(int Value)
		{
			if (Value < 1)
				Value = 1;
			if (Value > 100)
				Value = 100;
			if (FRowCount != Value) 
			{
				FRowCount = Value;
				AdjustSize();
			}
		}

		/// <summary>
		/// Records whether the new color differs from Color, which stops CMColorChanged from
		/// overwriting it and makes it stored.
		/// </summary>
		internal void SetSelectedColor(TColor Value)
		{
			if (Value != FSelectedColor) 
			{
				FSelectedColor = Value;
				FSelColorChanged = ( ! (Value == Color) );
				Invalidate();
				Panel.Invalidate();
			}
		}

		/// <summary>
		/// Walks Control and all its descendants. When Inserting, each control must have
		/// csReplicatable, or a database error is raised, and every data-aware control's link is
		/// pointed at the grid's DataSource and fixed there. When not inserting, links are only
		/// unfixed.
		/// </summary>
		internal void UpdateDataLinks(TControl Control, bool Inserting)
		{
			TDataLink DataLink;
			if (Inserting && ((Control.ControlStyle & TControlStyle.csReplicatable) == 0))
				Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Vcl.Units.VDBConsts.SNotReplicatable, null);
			if ((Control is IDataControl) == true) 
			{
				DataLink = ((IDataControl) Control).GetDataLink();
				if (DataLink != null) 
				{
					DataLink.DataSourceFixed = false;
					if (Inserting == true) 
					{
						DataLink.DataSource = DataSource;
						DataLink.DataSourceFixed = true;
					}
				}
			}
			if ((Control is TWinControl) == true) 
			{
				TWinControl Container = (TWinControl) Control;
				for(int i = 0, stop = Container.ControlCount - 1; i <= stop; i++) 
				{
					UpdateDataLinks(Container.get_Controls(i), Inserting);
				}
			}
		}

		/// <summary>
		/// Runs only with an active link and a window. For a sequenced data set the bar covers
		/// records 1..RecordCount with one page per screen of cells: 10 records in a 2 × 3 grid
		/// give nPage 6 and nMax 15. The position follows RecNo except from dsInsert onward.
		/// Otherwise a fixed 0..4 range shows only start (0), end (4) or middle (2).
		/// </summary>
		internal void UpdateScrollBar()
		{
			if (FDataLink.Active && HandleAllocated()) 
			{
				TDataSet DataSet = FDataLink.DataSet;
				tagSCROLLINFO ScrollInfo = new tagSCROLLINFO();
				ScrollInfo.cbSize = Convert.ToUInt32(Marshal.SizeOf(ScrollInfo.GetType()));
				ScrollInfo.fMask = 0x17U /*SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS*/;
				Windows.GetScrollInfo(Handle, FScrollBarKind, ref ScrollInfo);
				tagSCROLLINFO NewInfo = ScrollInfo;
				if (DataSet.IsSequenced() == true) 
				{
					NewInfo.nMin = 1;
					NewInfo.nPage = (uint) (RowCount * ColCount);
					NewInfo.nMax = DataSet.RecordCount + (int) NewInfo.nPage - 1;
					TDataSetState dState = DataSet.State;
					if (dState < TDataSetState.dsInsert)
						NewInfo.nPos = DataSet.RecNo;
				} 
				else 
				{
					NewInfo.nMin = 0;
					NewInfo.nPage = 0U;
					NewInfo.nMax = 4;
					if (DataSet.Bof)
						NewInfo.nPos = 0;
					else if (DataSet.Eof)
						NewInfo.nPos = 4;
					else
						NewInfo.nPos = 2;
				}
				// The bar is written only when a value changed.
				if ((NewInfo.nMin != ScrollInfo.nMin) || (NewInfo.nMax != ScrollInfo.nMax) || (NewInfo.nPage != ScrollInfo.nPage) || (NewInfo.nPos != ScrollInfo.nPos))
				{
					Windows.SetScrollInfo(Handle, FScrollBarKind, ref NewInfo, unchecked((LongBool) (-1)));
				}
			}
		}

		/// <summary>
		/// A click on a record cell other than the current one makes that record current, which
		/// moves the live panel under the cursor. If the point then lies over a child window of the
		/// panel, the original message is sent there, so the click reaches that editor. Otherwise,
		/// once the grid has focus, a click on the current panel leaves edit mode and fires Click.
		/// </summary>
		[MessageMethod(513 /*WM_LBUTTONDOWN*/)]
		public virtual void WMLButtonDown(ref TWMMouse Message)
		{
			int I;
			TMessage SendMessage;
			TPoint CursorPos;
			IntPtr TheWindow;
			if (FDataLink.Active) 
			{
				TSmallPoint ASmalPoint = Message.Pos;
				TPoint APoint;
				APoint.X = ASmalPoint.X;
				APoint.Y = ASmalPoint.Y;
				CursorPos = APoint;
				int LastIndex = FPanelCount - 1;
				for(I = 0; I <= LastIndex; I++) 
				{
					if ((I != FPanelIndex) && (Elrevia.Vcl.Units.Types.PtInRect(GetPanelBounds(I), CursorPos) == true))
					{
						FClicking = true;
						try
						{
							SetPanelIndex(I);
						}
						finally
						{
							FClicking = false;
						}
						// CursorPos starts in grid client coordinates. It is turned into screen
						// coordinates for WindowFromPoint, then into the child's client
						// coordinates.
						CursorPos = ClientToScreen(CursorPos);
						TheWindow = Windows.WindowFromPoint(CursorPos);
						if (Windows.IsChild(Panel.Handle, TheWindow) != (LongBool) 0)
						{
							Windows.ScreenToClient(TheWindow, ref CursorPos);
							TPoint TPoint2 = CursorPos;
							TSmallPoint Pos2;
							Pos2.X = (short) TPoint2.X;
							Pos2.Y = (short) TPoint2.Y;
							Message.Pos = Pos2;
							SendMessage = Message.OriginalMessage;
							Windows.SendMessage(TheWindow, (uint) SendMessage.Msg, SendMessage.WParam, SendMessage.LParam);
							return;
						}
						// A hit cell with no panel child under the point ends the search and falls
						// through to the normal click handling.
						break;
					}
				}
			} // FDataLink.Active
			if (AcquireFocus() == true) 
			{
				if (PointInPanel(Message.Pos) == true) 
				{
					EditMode = false;
					Click();
				}
				base.WMLButtonDown(ref Message);
			}
		}

		/// <summary>
		/// Double clicks count only on the current record's cell.
		/// </summary>
		[MessageMethod(515 /*WM_LBUTTONDBLCLK*/)]
		public virtual void WMLButtonDblClk(ref TWMMouse Message)
		{
			if (PointInPanel(Message.Pos) == true)
			{
				DblClick();
			}
			base.WMLButtonDblClk(ref Message);
		}

		[MessageMethod(276 /*WM_HSCROLL*/)]
		public virtual void WMHScroll(ref TWMScroll Message)
		{
			ScrollMessage(ref Message);
		}

		[MessageMethod(277 /*WM_VSCROLL*/)]
		public virtual void WMVScroll(ref TWMScroll Message)
		{
			ScrollMessage(ref Message);
		}

		/// <summary>
		/// Reports the background as erased without drawing, since PaintWindow covers the whole
		/// client area.
		/// </summary>
		[MessageMethod(20 /*WM_ERASEBKGND*/)]
		public virtual void WMEraseBkgnd(ref TWMEraseBkgnd Message)
		{
			Message.Result = new IntPtr(1);
		}

		[MessageMethod(15 /*WM_PAINT*/)]
		public virtual void WMPaint(ref TWMPaint Message)
		{
			PaintHandler(ref Message);
		}

		/// <summary>
		/// The panel is repainted so it can show the focus change.
		/// </summary>
		[MessageMethod(7 /*WM_SETFOCUS*/)]
		public virtual void WMSetFocus(ref TWMSetFocus Message)
		{
			base.WMSetFocus(ref Message);
			FFocused = true;
			Panel.Repaint();
		}

		[MessageMethod(8 /*WM_KILLFOCUS*/)]
		public virtual void WMKillFocus(ref TWMKillFocus Message)
		{
			base.WMKillFocus(ref Message);
			FFocused = false;
			Panel.Repaint();
		}
		[MessageMethod(135 /*WM_GETDLGCODE*/)]
		public virtual void WMGetDlgCode(ref TWMNoParams Message)
		{
			Message.Result = new IntPtr(0x1 + 0x80 /*DLGC_WANTARROWS | DLGC_WANTCHARS*/);
		}

		/// <summary>
		/// The whole control is invalidated because CreateParams removes the class styles that
		/// redraw on resize.
		/// </summary>
		[MessageMethod(5 /*WM_SIZE*/)]
		public virtual void WMSize(ref TWMSize Message)
		{
			base.WMSize(ref Message);
			Invalidate();
		}

		[MessageMethod(45069 /*CM_COLORCHANGED*/)]
		public virtual void CMColorChanged(ref TMessage Message)
		{
			base.CMColorChanged(ref Message);
			if (FSelColorChanged == false)
				FSelectedColor = Color;
		}

		/// <summary>
		/// Child clipping keeps the grid's painting from drawing over the live panel.
		/// </summary>
		protected internal override void CreateParams(ref TCreateParams Params)
		{
			base.CreateParams(ref Params);
			Params.Style |= 0x2000000 /*WS_CLIPCHILDREN*/;
			{
				ref TWndClassInfo TempRef_Params = ref Params.WindowClass;
				TempRef_Params.style &= 0xFFFFFFFC /*not(CS_HREDRAW | CS_VREDRAW)*/;
			}
		}
		/// <summary>
		/// After the window exists, the scroll bar selector is chosen from the orientation. With no
		/// active link a 0..4 range is set, and UpdateScrollBar then applies data-based values.
		/// </summary>
		[System.Security.Permissions.UIPermissionAttribute( System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows )]
		protected internal override void CreateWnd()
		{
			base.CreateWnd();
			if (FOrientation == TDBCtrlGridOrientation.goVertical)
				FScrollBarKind = 1;
			else
				FScrollBarKind = 0;
			if (FDataLink.Active == false)
			{
				Windows.SetScrollRange(Handle, FScrollBarKind, 0, 4, (LongBool) 0 );
			}
			UpdateScrollBar();
		}

		/// <summary>
		/// Components added to the grid at design time are parented to the panel.
		/// </summary>
		public override Component GetChildParent()
		{
			Component Result = Panel;
			return Result;
		}

		/// <summary>
		/// Raises OnPaintPanel with the cell index when a handler is set.
		/// </summary>
		protected internal virtual void PaintPanel(int Index)
		{
			if (FOnPaintPanel != null)
				FOnPaintPanel(this, Index);
		}

		/// <summary>
		/// At design time the client area is hatched, and cells 1 onward get only their border,
		/// because cell 0 holds the real panel. At run time each cell is drawn from the off-screen
		/// bitmap, except the current cell, where the real panel updates itself. Any strip below or
		/// to the right of the cells is then filled with Color.
		/// </summary>
		protected internal override void PaintWindow(IntPtr DC)
		{
			IntPtr Brush;
			int Index;
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
			{
				Panel.Update();
				Brush = Windows.CreateHatchBrush(3, Convert.ToUInt32(Elrevia.Vcl.Units.Graphics.ColorToRGB(unchecked((TColor) (-16777200)) /*clBtnShadow*/)));
				Windows.SetBkColor(DC, Convert.ToUInt32(Elrevia.Vcl.Units.Graphics.ColorToRGB(Color)));
				TRect ClientBounds = ClientRect;
				Windows.FillRect(DC, ref ClientBounds, Brush);
				Windows.DeleteObject(Brush);
				int LastIndex = FColCount * FRowCount - 1;
				for(Index = 1; Index <= LastIndex; Index++)
				{
					DrawPanelBackground(DC, GetPanelBounds(Index), false, false);
				}
			} // ComponentState & TComponentState.csDesigning
			else 
			{
				// The bitmap reference is released in finally, so a failing cell paint does not
				// leave it counted.
				CreatePanelBitmap();
				try 
				{
					int LastIndex = FColCount * FRowCount - 1;
					for(Index = 0; Index <= LastIndex; Index++) 
					{
						if (( FPanelCount != 0 ) && (Index == FPanelIndex))
							Panel.Update();
						else
							DrawPanel(DC, Index);
					}
				} // Try
				finally
				{
					DestroyPanelBitmap();
				}
			} // Else
			if (HandleAllocated()) 
			{
				if (Height != Panel.Height * FRowCount) 
				{
					Brush = Windows.CreateSolidBrush(Convert.ToUInt32(Elrevia.Vcl.Units.Graphics.ColorToRGB(Color)));
					TRect RectTemp = Elrevia.Vcl.Units.Types.Rect(0, Panel.Height * FRowCount, Width, Height);
					Windows.FillRect(DC, ref RectTemp, Brush);
					Windows.DeleteObject(Brush);
				}
				if (Width != Panel.Width * FColCount) 
				{
					Brush = Windows.CreateSolidBrush(Convert.ToUInt32(Elrevia.Vcl.Units.Graphics.ColorToRGB(Color)));
					TRect RectTemp = Elrevia.Vcl.Units.Types.Rect(FPanelWidth * FColCount, 0, Width, Height);
					Windows.FillRect(DC, ref RectTemp, Brush);
					Windows.DeleteObject(Brush);
				}
			}
		}

		/// <summary>A removed data source is dropped, which also frees the panel controls' fixed links to it.</summary>
		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			// FDataLink is null after Destroy, and the check keeps DataSource from being read
			// then.
			if ((Operation == TOperation.opRemove) && (FDataLink != null) && (AComponent == DataSource))
				DataSource = null;
		}

		/// <summary>
		/// After loading, the panel's tab list is rebuilt from its streamed children.
		/// </summary>
		protected internal override void ReadState(TReader Reader)
		{
			base.ReadState(Reader);
			Panel.FixupTabList();
		}

		/// <summary>
		/// The inherited handler runs first. The key code is then mapped to a grid key and run
		/// through DoKey; unmapped keys give gkNull, which DoKey ignores. Codes 13 and 113 both
		/// toggle edit mode.
		/// </summary>
		protected internal override void KeyDown(ref ushort Key, /* [System.Runtime.InteropServices.In] */  TShiftState Shift)
		{
			TDBCtrlGridKey Code = TDBCtrlGridKey.gkNull;
			base.KeyDown(ref Key, Shift);
			switch ((int) Key)
			{
				case 37:
					Code = TDBCtrlGridKey.gkLeft;
					break;
				case 39:
					Code = TDBCtrlGridKey.gkRight;
					break;
				case 38:
					Code = TDBCtrlGridKey.gkUp;
					break;
				case 40:
					Code = TDBCtrlGridKey.gkDown;
					break;
				case 33:
					Code = TDBCtrlGridKey.gkPageUp;
					break;
				case 34:
					Code = TDBCtrlGridKey.gkPageDown;
					break;
				case 36:
					Code = TDBCtrlGridKey.gkHome;
					break;
				case 35:
					Code = TDBCtrlGridKey.gkEnd;
					break;
				case 13:
				case 113:
					Code = TDBCtrlGridKey.gkEditMode;
					break;
				// Code 45 gives gkInsert when key 17 is not held (GetKeyState non-negative) and
				// gkAppend when it is. Code 46 maps to gkDelete only while key 17 is held.
				case 45:
					if (Windows.GetKeyState(17) >= 0) 
						Code = TDBCtrlGridKey.gkInsert;
					else 
						Code = TDBCtrlGridKey.gkAppend;
					break;
				case 46:
					if (Windows.GetKeyState(17) < 0)
						Code = TDBCtrlGridKey.gkDelete;
					break;
				case 27:
					Code = TDBCtrlGridKey.gkCancel;
					break;
			}
			DoKey(Code);
		}

		/// <summary>
		/// The single live panel, created in the constructor and read through Panel elsewhere.
		/// </summary>
		internal TDBCtrlPanel FPanel;

		protected internal TDBCtrlPanel Panel
		{
			get
			{
				TDBCtrlPanel Result = FPanel;
				return Result;
			}
		}

		/// <summary>
		/// Applies a grid key to the data set and does nothing while the link is inactive. Step
		/// sizes follow the orientation. Vertical moves one record left or right and ColCount up or
		/// down; horizontal moves RowCount left or right and one up or down. So vertical with
		/// ColCount 2 turns gkDown into Scroll(2, false). Page keys move a whole buffer with
		/// ScrollLock.
		/// </summary>
		public void DoKey(TDBCtrlGridKey Key)
		{
			int DeltaX;
			int DeltaY;
			if (FDataLink.Active == true) 
			{
				if (FOrientation == TDBCtrlGridOrientation.goVertical)
				{
					DeltaX = 1;
					DeltaY = FColCount;
				}
				else
				{
					DeltaX = FRowCount;
					DeltaY = 1;
				}
				TDataSet DS = FDataLink.DataSet;
				switch (Key)
				{
					case TDBCtrlGridKey.gkNull:
						break;
					case TDBCtrlGridKey.gkEditMode:
						EditMode = ( ! EditMode );
						break;
					case TDBCtrlGridKey.gkPriorTab:
						SelectNext(false);
						break;
					case TDBCtrlGridKey.gkNextTab:
						SelectNext(true);
						break;
					case TDBCtrlGridKey.gkLeft:
						Scroll(-DeltaX, false);
						break;
					case TDBCtrlGridKey.gkRight:
						Scroll(DeltaX, false);
						break;
					case TDBCtrlGridKey.gkUp:
						Scroll(-DeltaY, false);
						break;
					case TDBCtrlGridKey.gkDown:
						Scroll(DeltaY, false);
						break;
					case TDBCtrlGridKey.gkScrollUp:
						Scroll(-DeltaY, true);
						break;
					case TDBCtrlGridKey.gkScrollDown:
						Scroll(DeltaY, true);
						break;
					case TDBCtrlGridKey.gkPageUp:
						Scroll(-FDataLink.BufferCount, true);
						break;
					case TDBCtrlGridKey.gkPageDown:
						Scroll(FDataLink.BufferCount, true);
						break;
					case TDBCtrlGridKey.gkHome:
						DS.First();
						break;
					case TDBCtrlGridKey.gkEnd:
						DS.Last();
						break;
					// Insert and append need AllowInsert and a modifiable data set. They then
					// enter edit mode, so the first editor gets focus.
					case TDBCtrlGridKey.gkInsert:
						if ((FAllowInsert == true) && (DS.CanModify == true)) 
						{
							DS.Insert();
							EditMode = true;
						}
						break;
					case TDBCtrlGridKey.gkAppend:
						if ((FAllowInsert == true) && (DS.CanModify == true)) 
						{
							DS.Append();
							EditMode = true;
						}
						break;
					// Delete needs AllowDelete and a modifiable data set; afterwards focus returns
					// to the grid.
					case TDBCtrlGridKey.gkDelete:
						if ((FAllowDelete == true) && (DS.CanModify == true)) 
						{
							DS.Delete();
							EditMode = false;
						}
						break;
					case TDBCtrlGridKey.gkCancel:
						DS.Cancel();
						EditMode = false;
						break;
				}
			} // FDataLink.Active
		}

		/// <summary>
		/// Inherited handling is tried first, then the data link. FDataLink is null after Destroy.
		/// </summary>
		public override bool ExecuteAction(TBasicAction Action)
		{
			int RetVal;
			if ((base.ExecuteAction(Action) == false) && ((FDataLink == null) || (FDataLink.ExecuteAction(Action) == false)))
				RetVal = 0;
			else
				RetVal = 1;
			bool Result = RetVal != 0;
			return Result;
		}
		/// <summary>
		/// Streams the panel's children as the grid's children, matching GetChildParent.
		/// </summary>
		[System.Security.Permissions.UIPermissionAttribute( System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows )]
		public override void GetChildren(TGetChildProc Proc, Component Root)
		{
			FPanel.GetChildren(Proc, Root);
		}

		/// <summary>
		/// Left empty, so the form's tab order lists no controls inside the grid; SelectNext moves
		/// between the panel's editors.
		/// </summary>
		public override void GetTabOrderList(TList List)
		{
		}
		
		/// <summary>
		/// Derives the panel size from the requested size. The system metric is taken off one axis
		/// (width in vertical orientation, height otherwise), the rest is divided by the cell
		/// count, and the result is clamped to at least 1. With a metric of 20, ColCount 2 and
		/// AWidth 421, NewWidth is 401 / 2 = 200, and PaintWindow fills the spare pixel. Reset runs
		/// only when the panel size changed; the inherited SetBounds always runs.
		/// </summary>
		public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			int NewWidth;
			int NewHeight;
			int XDiff = 0;
			int YDiff = 0;
			if (FOrientation == TDBCtrlGridOrientation.goVertical)
				XDiff = Windows.GetSystemMetrics(2);
			else
				YDiff = Windows.GetSystemMetrics(3);
			NewWidth = (AWidth - XDiff) / FColCount;
			NewHeight = (AHeight - YDiff) / FRowCount;
			if (NewWidth < 1)
				NewWidth = 1;
			if (NewHeight < 1)
				NewHeight = 1;
			if (FPanelWidth != NewWidth || FPanelHeight != NewHeight) 
			{
				FPanelWidth = NewWidth;
				FPanelHeight = NewHeight;
				Reset();
			}
			base.SetBounds(ALeft, ATop, AWidth, AHeight);
		}
		
			/// <summary>
			/// Same order as ExecuteAction: inherited handling first, then the data link.
			/// </summary>
			public override bool UpdateAction(TBasicAction Action)
			{
				int RetVal;
				if ((base.UpdateAction(Action) == false) && ((FDataLink == null) || (FDataLink.UpdateAction(Action) == false)))
				{
					RetVal = 0;
				}
				else
					RetVal = 1;
				bool Result = RetVal != 0;
				return Result;
			}

		#endregion Methods

		#region Properties

		#region Delphi Properties


		#region read-only Property Canvas

		[Browsable(false)]
		public TCanvas Canvas
		{
			
			// read FCanvas

			get
			{
				TCanvas Result = FCanvas;
				return Result;
			}
			
		}

		#endregion read-only Property Canvas

		#region Property EditMode

		/// <summary>
		/// True while an editor inside the panel has focus. Setting it moves focus into or out of
		/// the panel.
		/// </summary>
		[Browsable(false)]
		public bool EditMode
		{
			
			// read GetEditMode
			get
			{
				bool Result = GetEditMode();
				return Result;
			}

			// write SetEditMode
			set
			{
				SetEditMode(value);
			}

			
		}
		
		
		#endregion Property EditMode


		#region read-only Property PanelCount

		/// <summary>
		/// Cells currently holding a record; 0 while the link is inactive.
		/// </summary>
		[Browsable(false)]
		public int PanelCount
		{
			
			// read FPanelCount

			get
			{
				int Result = FPanelCount;
				return Result;
			}
			
		}

		#endregion read-only Property PanelCount

		#region Property PanelIndex

		/// <summary>
		/// Cell of the current record, taken from the link's ActiveRecord by DataSetChanged.
		/// </summary>
		internal int FPanelIndex;
		
		/// <summary>
		/// Setting it moves the data set, not the panel; see SetPanelIndex.
		/// </summary>
		[Browsable(false)]
		public int PanelIndex
		{
			get
			{
				int Result = FPanelIndex;
				return Result;
			}

			set
			{
				SetPanelIndex(value);
			}

		}
		
		
		#endregion Property PanelIndex

		#endregion Delphi Properties

		#region Visual Components Properties


		#region TWinControl

		#region PromotedPro

		#region Property Align

		[Browsable(true)]
		[DefaultValue((short)0)]
		public TAlign Align
		{
			get
			{
				TAlign Result = base.Align;
				return Result;
			}

			set
			{
				base.Align = value;
			}

			
			}
			
		#endregion Property Align

	


		#region Property AllowDelete

		/// <summary>
		/// Checked by DoKey for gkDelete, together with the data set's CanModify.
		/// </summary>
		internal bool FAllowDelete;
		
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool AllowDelete
		{
			
			get
			{
				bool Result = FAllowDelete;
				return Result;
			}

			set
			{
				FAllowDelete = value;
			}

			
		}
		
		
		#endregion Property AllowDelete



		#region Property AllowInsert

		/// <summary>
		/// Checked for gkInsert and gkAppend in DoKey and for the append at Eof in Scroll.
		/// </summary>
		internal bool FAllowInsert;
		
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool AllowInsert
		{
			
			get
			{
				bool Result = FAllowInsert;
				return Result;
			}

			set
			{
				FAllowInsert = value;
			}

			
		}
		
		
		#endregion Property AllowInsert
		
	

		#region Property Anchors

		// stored_Anchors
		public bool stored_Anchors()
		{
			bool Result = base.stored_Anchors();
			return Result;
		}
		
		[Browsable(true)]
		public TAnchors Anchors
		{
			
			get
			{
				TAnchors Result = base.Anchors;
				return Result;
			}

			set
			{
				
				base.Anchors = value;
				
			}

			
		}
		
		#endregion Property Anchors


			
		#region Property ColCount

		/// <summary>
		/// Kept within 1..100 by SetColCount. It is a divisor in GetPanelBounds and SetBounds, so
		/// it is never 0 there.
		/// </summary>
		internal int FColCount;
		
		[Browsable(true)]
		[DefaultValue(1)]
		public int ColCount
		{
			
			get
			{
				int Result = FColCount;
				return Result;
			}

			set
			{
				SetColCount(value);
			}

			
		}

		#endregion Property ColCount



		#region Property Color

		// stored_Color
		public bool stored_Color()
		{
			bool Result = base.stored_Color();
			return Result;
		}
		
		[Browsable(true)]
		public TColor Color
		{
			
			get
			{
				TColor Result = base.Color;
				return Result;
			}

			set
			{
				
				base.Color = value;
				
			}

			
		}
		
		#endregion Property Color

		#region Property Constraints

		[Browsable(true)]
		public TSizeConstraints Constraints
		{
			get
			{
				TSizeConstraints Result = base.Constraints;
				return Result;
			}

			set
			{
				
				base.Constraints = value;
				
			}

			
		}
		
		#endregion Property Constraints




		#region Property DataSource

		/// <summary>
		/// Setting it also repoints the panel's data controls to the new source.
		/// </summary>
		[Browsable(true)]
		public TDataSource DataSource
		{
			
			get
			{
				TDataSource Result = GetDataSource();
				return Result;
			}

			set
			{
				SetDataSource(value);
			}

			
		}
		
		#endregion Property DataSource

		#region Property DragCursor

		[Browsable(true)]
		[DefaultValue((short)(-12))]
		public TCursor DragCursor
		{
			get
			{
				TCursor Result = base.DragCursor;
				return Result;
			}

			set
			{
				
				base.DragCursor = value;
				
			}

			
		}
		
		#endregion Property DragCursor

		#region Property DragMode

		[Browsable(true)]
		[DefaultValue((short)0)]
		public TDragMode DragMode
		{
			get
			{
				TDragMode Result = base.DragMode;
				return Result;
			}

			set
			{
				
				base.DragMode = value;
				
			}

			
		}
		
		#endregion Property DragMode




		#region Property Enabled

		// stored_Enabled
		public bool stored_Enabled()
		{
			bool Result = base.stored_Enabled();
			return Result;
		}
		
		[Browsable(true)]
		[DefaultValue(true)]
		public bool Enabled
		{
			
			get
			{
				bool Result = base.Enabled;
				return Result;
			}

			set
			{
				
				base.Enabled = value;
				
			}

			
		}
		
		#endregion Property Enabled



		#region Property Font

		// stored_Font
		public bool stored_Font()
		{
			bool Result = base.stored_Font();
			return Result;
		}
		
		[Browsable(true)]
		public TFont Font
		{
			
			get
			{
				TFont Result = base.Font;
				return Result;
			}

			set
			{
				
				base.Font = value;
				
			}

			
		}
		
		#endregion Property Font

			
		#region Property Orientation

		/// <summary>
		/// Decides the cell fill order, the arrow key steps, the axis that gets the system metric
		/// and which scroll bar is used.
		/// </summary>
		internal TDBCtrlGridOrientation FOrientation;
		
		[Browsable(true)]
		[DefaultValue((short)0)]
		public TDBCtrlGridOrientation Orientation
		{
			
			get
			{
				TDBCtrlGridOrientation Result = FOrientation;
				return Result;
			}

			set
			{
				SetOrientation(value);
			}

			
		}

		#endregion Property Orientation

	
			
		#region Property PanelBorder

		internal TDBCtrlGridBorder FPanelBorder;
		
		[Browsable(true)]
		[DefaultValue((short)1)]
		public TDBCtrlGridBorder PanelBorder
		{
			
			get
			{
				TDBCtrlGridBorder Result = FPanelBorder;
				return Result;
			}



			set
			{
				SetPanelBorder(value);
			}

			
		}
		
		#endregion Property PanelBorder

			
		#region Property PanelHeight

		/// <summary>
		/// Height of one cell, 1..65535 through its setter, and also recomputed by SetBounds from
		/// the control's height.
		/// </summary>
		internal int FPanelHeight;
		
		[Browsable(true)]
		[DefaultValue(72)]
		public int PanelHeight
		{
			
			get
			{
				int Result = FPanelHeight;
				return Result;
			}

			set
			{
				SetPanelHeight(value);
			}

			
		}
		
		#endregion Property PanelHeight

			
		#region Property PanelWidth

		/// <summary>
		/// Width of one cell, 1..65535 through its setter, and also recomputed by SetBounds from
		/// the control's width.
		/// </summary>
		internal int FPanelWidth;
		
		[Browsable(true)]
		[DefaultValue(200)]
		public int PanelWidth
		{
			
			get
			{
				int Result = FPanelWidth;
				return Result;
			}

			set
			{
				SetPanelWidth(value);
			}

			
		}
		
		#endregion Property PanelWidth

			
		#region Property ParentColor

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool ParentColor
		{
			get
			{
				bool Result = base.ParentColor;
				return Result;
			}



			set
			{
				
				base.ParentColor = value;
				
			}

			
		}
		
		#endregion Property ParentColor


		#region Property ParentFont

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool ParentFont
		{
			get
			{
				bool Result = base.ParentFont;
				return Result;
			}


			set
			{
				
				base.ParentFont = value;
				
			}

			
		}
		
		#endregion Property ParentFont

		#region Property ParentShowHint

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool ParentShowHint
		{
			get
			{
				bool Result = base.ParentShowHint;
				return Result;
			}

			set
			{
				
				base.ParentShowHint = value;
				
			}

			
		}
		
		#endregion Property ParentShowHint


		#region Property PopupMenu

		[Browsable(true)]
		public TPopupMenu PopupMenu
		{
			get
			{
				TPopupMenu Result = base.PopupMenu;
				return Result;
			}

			set
			{
				
				base.PopupMenu = value;
				
			}

			
		}

		#endregion Property PopupMenu
		

		#region Property TabOrder

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public TTabOrder TabOrder
		{
			get
			{
				TTabOrder Result = base.TabOrder;
				return Result;
			}

			set
			{
				
				base.TabOrder = value;
				
			}

			
		}
		
		#endregion Property TabOrder

		#region Property TabStop

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool TabStop
		{
			get
			{
				bool Result = base.TabStop;
				return Result;
			}

			set
			{
				
				base.TabStop = value;
				
			}

			
		}
		
		#endregion Property TabStop

			
		#region Property RowCount

		/// <summary>
		/// Kept within 1..100 by SetRowCount. Multiplied by FColCount, it gives the cell count and
		/// the link's buffer size.
		/// </summary>
		internal int FRowCount;
		
		[Browsable(true)]
		[DefaultValue(3)]
		public int RowCount
		{
			
			get
			{
				int Result = FRowCount;
				return Result;
			}

			set
			{
				SetRowCount(value);
			}

			
		}
		
		#endregion Property RowCount

			
		#region Property SelectedColor

		/// <summary>
		/// Fill color DrawPanelBackground uses when Selected is true.
		/// </summary>
		internal TColor FSelectedColor;
		
		// stored_SelectedColor
		public bool stored_SelectedColor()
		{
			// Stored only once it has been set to differ from Color.
			bool Result = FSelColorChanged;
			return Result;
		}
		

		public TColor SelectedColor
		{
			
			get
			{
				TColor Result = FSelectedColor;
				return Result;
			}

			set
			{
				SetSelectedColor(value);
			}

			
		}

		#endregion Property SelectedColor


		#region Property ShowFocus

		internal bool FShowFocus;
		
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool ShowFocus
		{
			
			get
			{
				bool Result = FShowFocus;
				return Result;
			}

			set
			{
				FShowFocus = value;
			}

			
		}

		#endregion Property ShowFocus
		

		#region Property ShowHint

		// stored_ShowHint
		public bool stored_ShowHint()
		{
			bool Result = base.stored_ShowHint();
			return Result;
		}
		
		[Browsable(true)]
		public bool ShowHint
		{
			
			get
			{
				bool Result = base.ShowHint;
				return Result;
			}

			set
			{
				
				base.ShowHint = value;
				
			}

			
		}
		
		#endregion Property ShowHint



		#region Property Visible

		// stored_Visible
		public bool stored_Visible()
		{
			bool Result = base.stored_Visible();
			return Result;
		}
		
		[Browsable(true)]
		public bool Visible
		{
			
			get
			{
				bool Result = base.Visible;
				return Result;
			}

			set
			{
				
				base.Visible = value;
				
			}

			
		}
		
		#endregion Property Visible

		#endregion PromotedPro

		#region Events

			
			#region Event OnClick

		/// <summary>
		/// This and the event properties below republish inherited handlers, and their accessors
		/// are synchronized on the instance.
		/// </summary>
		public TNotifyEvent OnClick
		{
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				TNotifyEvent Result = base.OnClick;
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnClick = value;
			}
		}

		// stored_OnClick
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnClick()
		{
			bool Result = base.stored_OnClick();
			return Result;
		}

				    
		#endregion Event OnClick
			
			#region Event OnDblClick

		public TNotifyEvent OnDblClick
		{
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				TNotifyEvent Result = base.OnDblClick;
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnDblClick = value;
			}
		}

				    
		#endregion Event OnDblClick
			
			#region Event OnDragDrop

		public TDragDropEvent OnDragDrop
		{
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				TDragDropEvent Result = base.OnDragDrop;
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnDragDrop = value;
			}
		}

				    
		#endregion Event OnDragDrop
			
			#region Event OnDragOver

		public TDragOverEvent OnDragOver
		{
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				TDragOverEvent Result = base.OnDragOver;
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnDragOver = value;
			}
		}

				    
		#endregion Event OnDragOver
			
			#region Event OnEndDrag

		public TEndDragEvent OnEndDrag
		{
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				TEndDragEvent Result = base.OnEndDrag;
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnEndDrag = value;
			}
		}

				    
		#endregion Event OnEndDrag
			
			#region Event OnEnter

		public TNotifyEvent OnEnter
		{
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				TNotifyEvent Result = base.OnEnter;
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnEnter = value;
			}
		}
				    
		#endregion Event OnEnter
			
			#region Event OnExit
					
		public TNotifyEvent OnExit
		{
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				TNotifyEvent Result = base.OnExit;
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnExit = value;
			}
		}
				    
		#endregion Event OnExit
			
			#region Event OnKeyDown

		public TKeyEvent OnKeyDown
		{
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				TKeyEvent Result = base.OnKeyDown;
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnKeyDown = value;
			}
		}
				    
		#endregion Event OnKeyDown
			
			#region Event OnKeyPress
					
		public TKeyPressEvent OnKeyPress
		{
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				TKeyPressEvent Result = base.OnKeyPress;
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnKeyPress = value;
			}
		}
				    
		#endregion Event OnKeyPress
			
			#region Event OnKeyUp

		public TKeyEvent OnKeyUp
		{
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				TKeyEvent Result = base.OnKeyUp;
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnKeyUp = value;
			}
		}
				    
		#endregion Event OnKeyUp
			
			#region Event OnMouseActivate

		public TMouseActivateEvent OnMouseActivate
		{
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				TMouseActivateEvent Result = base.OnMouseActivate;
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseActivate = value;
			}
		}
				    
		#endregion Event OnMouseActivate
			
			#region Event OnMouseDown
					
		public TMouseEvent OnMouseDown
		{
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				TMouseEvent Result = base.OnMouseDown;
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseDown = value;
			}
		}
				    
		#endregion Event OnMouseDown
			
			#region Event OnMouseEnter

		public TNotifyEvent OnMouseEnter
		{
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				TNotifyEvent Result = base.OnMouseEnter;
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseEnter = value;
			}
		}
				    
		#endregion Event OnMouseEnter
			
			#region Event OnMouseLeave

		public TNotifyEvent OnMouseLeave
		{
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				TNotifyEvent Result = base.OnMouseLeave;
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseLeave = value;
			}
		}
				    
		#endregion Event OnMouseLeave
			
			#region Event OnMouseMove

		public TMouseMoveEvent OnMouseMove
		{
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				TMouseMoveEvent Result = base.OnMouseMove;
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseMove = value;
			}
		}
				    
		#endregion Event OnMouseMove
			
			#region Event OnMouseUp

		public TMouseEvent OnMouseUp
		{
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				TMouseEvent Result = base.OnMouseUp;
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseUp = value;
			}
		}

				    
		#endregion Event OnMouseUp
			
			#region Event OnPaintPanel
					
			/// <summary>
			/// The single handler that PaintPanel invokes.
			/// </summary>
			internal TPaintPanelEvent FOnPaintPanel;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			public TPaintPanelEvent get_OnPaintPanel()
			{
			    TPaintPanelEvent Result = FOnPaintPanel;
			    return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			public void set_OnPaintPanel(TPaintPanelEvent Value)
			{
			    FOnPaintPanel = Value;
			}
				
				
				/// <summary>
				/// Holds one handler only. Add replaces any existing handler, and remove clears it
				/// only when the given handler is the current one.
				/// </summary>
				public event TPaintPanelEvent OnPaintPanel
				{
					[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
					add
					{
						 set_OnPaintPanel(value);
					}
					[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
					remove
					{
						 if (FOnPaintPanel == value)
							 set_OnPaintPanel(null);
					}
				}
		#endregion Event OnPaintPanel

			#region Event OnStartDrag

		public TStartDragEvent OnStartDrag
		{
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				TStartDragEvent Result = base.OnStartDrag;
				return Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnStartDrag = value;
			}
		}
		#endregion Event OnStartDrag

		#endregion Events
		
		#endregion TWinControl

		#endregion Visual Components Properties
		
		#endregion Properties
	}
}
