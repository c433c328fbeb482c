/*
 * Data-aware grid that shows a window of a bound dataset's buffered records as rows and a column
 * collection as grid columns. It works on top of a base grid that knows only raw cells. The data
 * link supplies the active record, the record count and the field mapping. InternalLayout rebuilds
 * the visible columns, the fixed offsets and the row heights. It runs only through the layout lock
 * (BeginLayout/EndLayout), or later through a message the grid posts to itself. Drawing, editing,
 * key, mouse and scroll handlers subtract the indicator column and title rows to get data
 * coordinates. To read another row they briefly switch the link's active record, and they move the
 * dataset cursor with MoveBy, First and Last. Multi-selection lives in a bookmark list. Far-east
 * IME settings follow the selected column, and nested dataset fields open in a floating child
 * grid.
 */
namespace Elrevia.Vcl
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    using static Elrevia.Vcl.Units.Windows;
    using static Elrevia.Vcl.Units.Messages;

    public partial class TCustomDBGrid : TCustomGrid
    {
        /// <summary>
        /// Glyphs for the indicator column; DrawCell picks image index 0 to 4 from the dataset
        /// state and the selection. Freed in Destroy.
        /// </summary>
        internal TImageList FIndicators;

        /// <summary>
        /// Owned title font; SetTitleFont copies into it rather than replacing it. A change made
        /// outside CMParentFontChanged turns ParentFont off (TitleFontChanged).
        /// </summary>
        internal TFont FTitleFont;

        /// <summary>
        /// Grid-level read-only switch checked by CanEditModify, Ctrl+Delete, Insert and the append
        /// in NextRow, on top of the link's and the column's own read-only flags.
        /// </summary>
        internal bool FReadOnly;

        /// <summary>
        /// IME name captured in CreateWnd; SetIme restores it before applying a column's stored
        /// override, so an override never carries over to the next column.
        /// </summary>
        internal string FOriginalImeName;

        /// <summary>
        /// IME mode captured in CreateWnd, restored the same way as FOriginalImeName.
        /// </summary>
        internal TImeMode FOriginalImeMode;

        internal bool FUserChange;

        /// <summary>
        /// Set by Escape only when the primary language is Korean and cleared by every KeyPress.
        /// RecordChanged refreshes the editor under Korean only while this is set.
        /// </summary>
        internal bool FIsESCKey;

        internal bool FLayoutFromDataset;

        /// <summary>
        /// Grid-specific option set; the base grid's own options are derived from it in SetOptions.
        /// </summary>
        internal TDBGridOptions FOptions;

        /// <summary>
        /// Number of fixed title rows, so raw row = data row + FTitleOffset. It is 0 without
        /// dgTitles and 1 with it; for object-view datasets it becomes one more than the deepest
        /// showing column's depth.
        /// </summary>
        internal byte FTitleOffset;

        /// <summary>
        /// 1 when dgIndicator is on, else 0, so raw column = data column + FIndicatorOffset. With
        /// the indicator on, raw column 0 maps to data column -1.
        /// </summary>
        internal byte FIndicatorOffset;

        /// <summary>
        /// Nesting counter for BeginUpdate/EndUpdate. While it is nonzero, WMSize skips
        /// UpdateRowCount, Scroll skips Update, and DrawCell and HighlightCell hold back cell-mode
        /// focus and highlight.
        /// </summary>
        internal byte FUpdateLock;

        /// <summary>
        /// Nesting counter for BeginLayout/EndLayout. Only the call that brings it from 1 back to 0
        /// runs InternalLayout, and AcquireLayoutLock refuses while it is nonzero.
        /// </summary>
        internal byte FLayoutLock;

        internal bool FInColExit;

        /// <summary>
        /// When true, DrawCell writes the cell text and the focus rectangle itself before it calls
        /// the draw handlers.
        /// </summary>
        internal bool FDefaultDrawing;

        /// <summary>
        /// Guard set while CMParentFontChanged copies Font into TitleFont, so TitleFontChanged
        /// keeps ParentFont on.
        /// </summary>
        internal bool FSelfChangingTitleFont;

        /// <summary>
        /// True while a Shift-extended multi-selection is under way; its first Shift step sets
        /// FSelectionAnchor and turns this on, and ClearSelection and MouseDown reset it.
        /// </summary>
        internal bool FSelecting;

        /// <summary>
        /// Raw row of the active record as last drawn in the indicator column. EditingChanged and
        /// Scroll invalidate this row so the old glyph is repainted.
        /// </summary>
        internal int FSelRow;

        /// <summary>
        /// Connection to the data source; owned and freed in Destroy, and most members return early
        /// or draw blanks when it is not Active.
        /// </summary>
        internal TGridDataLink FDataLink;

        internal TNotifyEvent FOnColEnter;

        internal TNotifyEvent FOnColExit;

        internal TDrawDataCellEvent FOnDrawDataCell;

        internal TDrawColumnCellEvent FOnDrawColumnCell;

        /// <summary>
        /// Editor text baseline: GetEditText stores the field text here and SetEditText stores what
        /// is typed. UpdateData, UpdateActive and RecordChanged compare it with the field's Text to
        /// find unsaved or stale edits.
        /// </summary>
        internal string FEditText;

        /// <summary>
        /// Columns whose Showing is true, in collection order; rebuilt from scratch by every
        /// InternalLayout.
        /// </summary>
        internal TList FVisibleColumns;

        /// <summary>
        /// Bookmarks of multi-selected records; cleared on data source change, when dgMultiSelect
        /// is turned off and by ClearSelection.
        /// </summary>
        internal TBookmarkList FBookmarks;

        /// <summary>
        /// Bookmark of the row where a Shift-extended selection began; DoSelection compares the
        /// current row with it to decide whether a step grows or shrinks the selection.
        /// </summary>
        internal string FSelectionAnchor;

        internal TNotifyEvent FOnEditButtonClick;

        internal TMovedEvent FOnColumnMoved;

        internal TDBGridClickEvent FOnCellClick;

        internal TDBGridClickEvent FOnTitleClick;

        /// <summary>
        /// Column group being dragged while the dataset is an object view; set in BeginColumnDrag,
        /// read by CheckColumnDrag and cleared in EndColumnDrag.
        /// </summary>
        internal TColumn FDragCol;

        /// <summary>
        /// Raw column index, so it counts the indicator column; use RawToDataColumn to get a
        /// Columns index.
        /// </summary>
        protected internal int Col
        {
            get
            {
                int Result = default;

                Result = base.Col;
                return Result;
            }

            set
            {
                base.Col = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool EditorMode
        {
            get
            {
                bool Result = default;

                Result = base.EditorMode;
                return Result;
            }

            set
            {
                base.EditorMode = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int FieldCount
        {
            get
            {
                int Result = default;

                Result = GetFieldCount();
                return Result;
            }
        }

        /// <summary>
        /// Indexed access to a mapped field; see GetFields for how FieldIndex is resolved.
        /// </summary>
        public TField get_Fields(int FieldIndex)
        {
            TField Result = default;

            Result = GetFields(FieldIndex);
            return Result;
        }

        protected internal TDBGridColumns Columns
        {
            get
            {
                TDBGridColumns Result = default;

                Result = FColumns;
                return Result;
            }

            set
            {
                SetColumns(value);
            }
        }

        /// <summary>
        /// Column widths by raw column index, exposed as an indexer named ColWidths.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("ColWidths")]
        protected internal int this[int Index]
        {
            get
            {
                int Result = default;

                Result = base.get_ColWidths(Index);
                return Result;
            }

            set
            {
                base.set_ColWidths(Index, value);
            }
        }

        protected internal int DefaultColWidth
        {
            get
            {
                int Result = default;

                Result = base.DefaultColWidth;
                return Result;
            }

            set
            {
                base.DefaultColWidth = value;
            }
        }

        /// <summary>
        /// Plain flag with no repaint; it takes effect at the next DrawCell.
        /// </summary>
        protected internal bool DefaultDrawing
        {
            get
            {
                bool Result = default;

                Result = FDefaultDrawing;
                return Result;
            }

            set
            {
                FDefaultDrawing = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TDataSource DataSource
        {
            get
            {
                TDataSource Result = default;

                Result = GetDataSource();
                return Result;
            }

            set
            {
                SetDataSource(value);
            }
        }

        protected internal TGridDataLink DataLink
        {
            get
            {
                TGridDataLink Result = default;

                Result = FDataLink;
                return Result;
            }
        }

        protected internal TColor FixedColor
        {
            get
            {
                TColor Result = default;

                Result = base.FixedColor;
                return Result;
            }

            set
            {
                base.FixedColor = value;
            }
        }

        protected internal TColor get_Color()
        {
            TColor Result = default;

            Result = base.Color;
            return Result;
        }

        protected internal void set_Color(TColor Value)
        {
            base.Color = Value;
        }

        protected internal bool stored_Color()
        {
            bool Result = default;

            Result = base.stored_Color();
            return Result;
        }

        protected internal TFont get_Font()
        {
            TFont Result = default;

            Result = base.Font;
            return Result;
        }

        protected internal void set_Font(TFont Value)
        {
            base.Font = Value;
        }

        protected internal bool stored_Font()
        {
            bool Result = default;

            Result = base.stored_Font();
            return Result;
        }

        protected internal TImeMode ImeMode
        {
            get
            {
                TImeMode Result = default;

                Result = base.ImeMode;
                return Result;
            }

            set
            {
                base.ImeMode = value;
            }
        }

        [TImeName]
        protected internal string ImeName
        {
            [return: TImeName]
            get
            {
                string Result = default;

                Result = base.ImeName;
                return Result;
            }

            [param: TImeName]
            set
            {
                base.ImeName = value;
            }
        }

        /// <summary>
        /// Read-only view of FIndicatorOffset for descendants; it changes only during
        /// InternalLayout.
        /// </summary>
        protected internal byte IndicatorOffset
        {
            get
            {
                byte Result = default;

                Result = FIndicatorOffset;
                return Result;
            }
        }

        protected internal byte LayoutLock
        {
            get
            {
                byte Result = default;

                Result = FLayoutLock;
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TField SelectedField
        {
            get
            {
                TField Result = default;

                Result = GetSelectedField();
                return Result;
            }

            set
            {
                SetSelectedField(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                int Result = default;

                Result = GetSelectedIndex();
                return Result;
            }

            set
            {
                SetSelectedIndex(value);
            }
        }

        /// <summary>
        /// Setting goes through SetOptions, which also rewrites the base grid options and may
        /// relayout.
        /// </summary>
        protected internal TDBGridOptions Options
        {
            get
            {
                TDBGridOptions Result = default;

                Result = FOptions;
                return Result;
            }

            set
            {
                SetOptions(value);
            }
        }

        protected internal bool ParentColor
        {
            get
            {
                bool Result = default;

                Result = base.ParentColor;
                return Result;
            }

            set
            {
                base.ParentColor = value;
            }
        }

        protected internal TPopupMenu PopupMenu
        {
            get
            {
                TPopupMenu Result = default;

                Result = base.PopupMenu;
                return Result;
            }

            set
            {
                base.PopupMenu = value;
            }
        }

        protected internal bool ReadOnly
        {
            get
            {
                bool Result = default;

                Result = FReadOnly;
                return Result;
            }

            set
            {
                FReadOnly = value;
            }
        }

        /// <summary>
        /// Raw row index including the title rows; UpdateActive keeps it at ActiveRecord +
        /// FTitleOffset.
        /// </summary>
        protected internal int Row
        {
            get
            {
                int Result = default;

                Result = base.Row;
                return Result;
            }

            set
            {
                base.Row = value;
            }
        }

        protected internal TBookmarkList SelectedRows
        {
            get
            {
                TBookmarkList Result = default;

                Result = FBookmarks;
                return Result;
            }
        }

        protected internal TFont TitleFont
        {
            get
            {
                TFont Result = default;

                Result = FTitleFont;
                return Result;
            }

            set
            {
                SetTitleFont(value);
            }
        }

        protected internal byte UpdateLock
        {
            get
            {
                byte Result = default;

                Result = FUpdateLock;
                return Result;
            }
        }

        /// <summary>
        /// Handler reads and writes take a lock on the grid instance, as do all the event accessors
        /// below.
        /// </summary>
        protected internal TNotifyEvent get_OnColEnter()
        {
            TNotifyEvent Result = default;

            lock (this)
            {
                Result = FOnColEnter;
            }

            return Result;
        }

        protected internal void set_OnColEnter(TNotifyEvent Value)
        {
            lock (this)
            {
                FOnColEnter = Value;
            }
        }

        /// <summary>
        /// Holds a single handler: add replaces whatever was stored, and remove clears it only if
        /// the same delegate is passed. ColEnter fires it after updating the IME.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        protected internal event TNotifyEvent OnColEnter
        {
            add
            {
                set_OnColEnter(value);
            }

            remove
            {
                if (get_OnColEnter() == value)
                {
                    set_OnColEnter(null);
                }
            }
        }

        protected internal TNotifyEvent get_OnColExit()
        {
            TNotifyEvent Result = default;

            lock (this)
            {
                Result = FOnColExit;
            }

            return Result;
        }

        protected internal void set_OnColExit(TNotifyEvent Value)
        {
            lock (this)
            {
                FOnColExit = Value;
            }
        }

        /// <summary>
        /// Same single-handler rule as OnColEnter; fired by ColExit.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        protected internal event TNotifyEvent OnColExit
        {
            add
            {
                set_OnColExit(value);
            }

            remove
            {
                if (get_OnColExit() == value)
                {
                    set_OnColExit(null);
                }
            }
        }

        protected internal TDrawDataCellEvent get_OnDrawDataCell()
        {
            TDrawDataCellEvent Result = default;

            lock (this)
            {
                Result = FOnDrawDataCell;
            }

            return Result;
        }

        protected internal void set_OnDrawDataCell(TDrawDataCellEvent Value)
        {
            lock (this)
            {
                FOnDrawDataCell = Value;
            }
        }

        /// <summary>
        /// Same single-handler rule; DrawCell calls it through DrawDataCell only while Columns are
        /// in the default state.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        protected internal event TDrawDataCellEvent OnDrawDataCell
        {
            add
            {
                set_OnDrawDataCell(value);
            }

            remove
            {
                if (get_OnDrawDataCell() == value)
                {
                    set_OnDrawDataCell(null);
                }
            }
        }

        protected internal TDrawColumnCellEvent get_OnDrawColumnCell()
        {
            TDrawColumnCellEvent Result = default;

            lock (this)
            {
                Result = FOnDrawColumnCell;
            }

            return Result;
        }

        protected internal void set_OnDrawColumnCell(TDrawColumnCellEvent Value)
        {
            lock (this)
            {
                FOnDrawColumnCell = Value;
            }
        }

        /// <summary>
        /// Same single-handler rule; DrawCell calls it through DrawColumnCell for every data cell,
        /// after any default text drawing.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        protected internal event TDrawColumnCellEvent OnDrawColumnCell
        {
            add
            {
                set_OnDrawColumnCell(value);
            }

            remove
            {
                if (get_OnDrawColumnCell() == value)
                {
                    set_OnDrawColumnCell(null);
                }
            }
        }

        protected internal TNotifyEvent get_OnEditButtonClick()
        {
            TNotifyEvent Result = default;

            lock (this)
            {
                Result = FOnEditButtonClick;
            }

            return Result;
        }

        protected internal void set_OnEditButtonClick(TNotifyEvent Value)
        {
            lock (this)
            {
                FOnEditButtonClick = Value;
            }
        }

        /// <summary>
        /// Same single-handler rule; when no handler is set, EditButtonClick opens ShowPopupEditor
        /// instead.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        protected internal event TNotifyEvent OnEditButtonClick
        {
            add
            {
                set_OnEditButtonClick(value);
            }

            remove
            {
                if (get_OnEditButtonClick() == value)
                {
                    set_OnEditButtonClick(null);
                }
            }
        }

        protected internal TMovedEvent get_OnColumnMoved()
        {
            TMovedEvent Result = default;

            lock (this)
            {
                Result = FOnColumnMoved;
            }

            return Result;
        }

        protected internal void set_OnColumnMoved(TMovedEvent Value)
        {
            lock (this)
            {
                FOnColumnMoved = Value;
            }
        }

        /// <summary>
        /// Same single-handler rule; ColumnMoved fires it with data-column indices after the move.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        protected internal event TMovedEvent OnColumnMoved
        {
            add
            {
                set_OnColumnMoved(value);
            }

            remove
            {
                if (get_OnColumnMoved() == value)
                {
                    set_OnColumnMoved(null);
                }
            }
        }

        protected internal TDBGridClickEvent get_OnCellClick()
        {
            TDBGridClickEvent Result = default;

            lock (this)
            {
                Result = FOnCellClick;
            }

            return Result;
        }

        protected internal void set_OnCellClick(TDBGridClickEvent Value)
        {
            lock (this)
            {
                FOnCellClick = Value;
            }
        }

        /// <summary>
        /// Same single-handler rule; MouseUp fires it through CellClick for left clicks on data
        /// rows.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        protected internal event TDBGridClickEvent OnCellClick
        {
            add
            {
                set_OnCellClick(value);
            }

            remove
            {
                if (get_OnCellClick() == value)
                {
                    set_OnCellClick(null);
                }
            }
        }

        protected internal TDBGridClickEvent get_OnTitleClick()
        {
            TDBGridClickEvent Result = default;

            lock (this)
            {
                Result = FOnTitleClick;
            }

            return Result;
        }

        protected internal void set_OnTitleClick(TDBGridClickEvent Value)
        {
            lock (this)
            {
                FOnTitleClick = Value;
            }
        }

        /// <summary>
        /// Same single-handler rule; MouseUp fires it through TitleClick for left clicks on title
        /// rows.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        protected internal event TDBGridClickEvent OnTitleClick
        {
            add
            {
                set_OnTitleClick(value);
            }

            remove
            {
                if (get_OnTitleClick() == value)
                {
                    set_OnTitleClick(null);
                }
            }
        }

        protected internal bool FUpdateFields;

        /// <summary>
        /// Checked by AcquireFocus: only when it is true do mouse and scroll handling first try to
        /// focus the grid.
        /// </summary>
        protected internal bool FAcquireFocus;

        /// <summary>
        /// Frees the owned columns, visible list, data link, indicator images, title font and
        /// bookmarks. Each one goes through an object local because FreeAndNil takes an object by
        /// reference, and the local is cast back so the field ends up null. Then the base is
        /// destroyed and the shared bitmap released. Disposed_ makes later calls do nothing.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                object ColumnsObj = FColumns;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref ColumnsObj);
                FColumns = ColumnsObj as TDBGridColumns;
                object VisibleColumnsObj = FVisibleColumns;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref VisibleColumnsObj);
                FVisibleColumns = VisibleColumnsObj as TList;
                object DataLinkObj = FDataLink;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref DataLinkObj);
                FDataLink = DataLinkObj as TGridDataLink;
                object IndicatorsObj = FIndicators;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref IndicatorsObj);
                FIndicators = IndicatorsObj as TImageList;
                object TitleFontObj = FTitleFont;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref TitleFontObj);
                FTitleFont = TitleFontObj as TFont;
                object BookmarksObj = FBookmarks;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref BookmarksObj);
                FBookmarks = BookmarksObj as TBookmarkList;
                base.Destroy();
                Elrevia.Vcl.Units.DBGrids.ReleaseBitmap();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Returns true without touching focus when FAcquireFocus is off, when the grid cannot take
        /// focus, or at design time. Otherwise it calls SetFocus and reports whether the grid or
        /// its in-place editor ended up focused. MouseDown and WMVScroll do nothing when this
        /// returns false.
        /// </summary>
        internal bool AcquireFocus()
        {
            bool Result = default;

            Result = true;
            if (FAcquireFocus && CanFocus() && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
            {
                SetFocus();
                Result = Focused() || (InplaceEditor != null && InplaceEditor.Focused());
            }

            return Result;
        }

        /// <summary>
        /// Full refresh after the dataset's contents change: row count, scroll bar, current row and
        /// editor are brought up to date. The client area is then validated and invalidated as a
        /// whole, so one complete repaint follows. Without a window handle nothing happens.
        /// </summary>
        internal void DataChanged()
        {
            if (HandleAllocated())
            {
                UpdateRowCount();
                UpdateScrollBar();
                UpdateActive();
                InvalidateEditor();
                Elrevia.Vcl.Units.Windows.ValidateRect(Handle, IntPtr.Zero);
                Invalidate();
            }
        }

        /// <summary>
        /// Repaints only the indicator cell of the last drawn active row, so its glyph can switch
        /// to or from the edit or insert image.
        /// </summary>
        internal void EditingChanged()
        {
            if ((Options & TDBGridOptions.dgIndicator) != 0)
            {
                InvalidateCell(0, FSelRow);
            }
        }

        internal TDataSource GetDataSource()
        {
            TDataSource Result = default;

            Result = FDataLink.DataSource;
            return Result;
        }

        internal int GetFieldCount()
        {
            int Result = default;

            Result = FDataLink.FieldCount;
            return Result;
        }

        /// <summary>
        /// Returns null when the selected raw column has no data column, for example raw column 0
        /// with the indicator on, which gives -1.
        /// </summary>
        internal TField GetSelectedField()
        {
            TField Result = default;

            int Index = default;

            Index = SelectedIndex;
            if (Index != -1)
            {
                Result = Columns[Index].Field;
            }
            else
            {
                Result = null;
            }

            return Result;
        }

        internal int GetSelectedIndex()
        {
            int Result = default;

            Result = RawToDataColumn(Col);
            return Result;
        }

        /// <summary>
        /// Rebuilds the whole layout from the columns and the dataset. Callers must hold the layout
        /// lock; EndLayout runs this only at the outermost level.
        /// </summary>
        internal void InternalLayout()
        {
            int I = default, Depth = default;

            // Does nothing while the component is loading or being destroyed; Loaded calls
            // LayoutChanged afterwards.
            if ((TComponentHelper.get_ComponentState(this) & (TComponentState.csLoading | TComponentState.csDestroying)) == 0)
            {
                if (HandleAllocated())
                {
                    // Drops any queued deferred-layout message, since the layout is being done now
                    // and CMDeferLayout would only repeat it.
                    Elrevia.Vcl.Units.DBGrids.KillMessage(Handle, 1124);
                }

                FreeUnstoredColumns(this);
                // The offset is recomputed from the options on each pass, so turning dgIndicator
                // off sets it back to 0.
                FIndicatorOffset = 0;
                if ((Options & TDBGridOptions.dgIndicator) != 0)
                {
                    ++FIndicatorOffset;
                }

                // The field mapping is cleared every time but rebuilt only when the link is
                // active, so an inactive grid maps no fields.
                FDataLink.ClearMapping();
                if (FDataLink.Active)
                {
                    DefineFieldMap();
                }

                DoubleBuffered = FDataLink.DataSet != null && FDataLink.DataSet.ObjectView;
                SynchronizeColumns(this);
                FVisibleColumns.Clear();
                // Only showing columns go into FVisibleColumns, but ColCount below counts every
                // column, hidden ones included.
                for (I = 0; I < FColumns.Count; I++)
                {
                    if (FColumns[I].Showing)
                    {
                        FVisibleColumns.Add(FColumns[I]);
                    }
                }

                ColCount = FColumns.Count + FIndicatorOffset;
                FixedCols = FIndicatorOffset;
                FTitleOffset = 0;
                // Each title row holds one level of nested columns. Example: showing columns with
                // depths 0, 1 and 2 raise FTitleOffset from 1 to 2 and then to 3.
                if ((Options & TDBGridOptions.dgTitles) != 0)
                {
                    FTitleOffset = 1;
                    if (FDataLink != null && FDataLink.DataSet != null && FDataLink.DataSet.ObjectView)
                    {
                        for (I = 0; I < FColumns.Count; I++)
                        {
                            if (FColumns[I].Showing)
                            {
                                Depth = FColumns[I].Depth();
                                if (Depth >= FTitleOffset)
                                {
                                    FTitleOffset = (byte)(Depth + 1);
                                }
                            }
                        }
                    }
                }

                // Order matters: UpdateRowCount needs the new FTitleOffset for FixedRows, and
                // MeasureTitleHeights then sets the heights of exactly those title rows.
                UpdateRowCount();
                MeasureTitleHeights(this);
                SetColumnAttributes();
                UpdateActive();
                Invalidate();
            }
        }

        /// <summary>
        /// Hit-tests the expand/collapse button of a title cell and returns its owning master
        /// column through MasterCol. That column is set to null first and stays null when the point
        /// is not on a title row of an active grid.
        /// </summary>
        internal bool PtInExpandButton(int X, int Y, ref TColumn MasterCol)
        {
            bool Result = default;

            TGridCoord Cell = default;

            TRect R = default;

            MasterCol = null;
            Result = false;
            Cell = MouseCoord(X, Y);
            if (Cell.Y < FTitleOffset && FDataLink.Active && Cell.X >= FIndicatorOffset && RawToDataColumn(Cell.X) < Columns.Count)
            {
                R = CalcTitleRect(Columns[RawToDataColumn(Cell.X)], Cell.Y, ref MasterCol);
                // The button is the rightmost strip of the title rectangle, as wide as the
                // horizontal scroll bar arrow metric, or the leftmost strip in right-to-left
                // layout.
                if (!UseRightToLeftAlignment())
                {
                    R.Left = R.Right - Elrevia.Vcl.Units.Windows.GetSystemMetrics(SM_CXHSCROLL);
                }
                else
                {
                    R.Right = R.Left + Elrevia.Vcl.Units.Windows.GetSystemMetrics(SM_CXHSCROLL);
                }

                // The point counts only if the master column is expandable, so non-expandable
                // titles never report a hit.
                Result = MasterCol.Expandable && Elrevia.Vcl.Units.Types.PtInRect(R, Elrevia.Vcl.Units.Types.Point(X, Y));
            }

            return Result;
        }

        /// <summary>
        /// Streaming reader for the Columns property registered in DefineProperties. The existing
        /// columns are cleared, and ReadValue consumes the leading value marker before
        /// ReadCollection fills the collection.
        /// </summary>
        internal void ReadColumns(TReader Reader)
        {
            Columns.Clear();
            Reader.ReadValue();
            Reader.ReadCollection(Columns);
        }

        /// <summary>
        /// Repaints after a record edit: a null Field repaints the whole grid, otherwise every raw
        /// column bound to that field. Columns whose Field is null never match a non-null Field.
        /// </summary>
        internal void RecordChanged(TField Field)
        {
            int I = default;

            TField CField = default;

            if (HandleAllocated())
            {
                if (Field == null)
                {
                    Invalidate();
                }
                else
                {
                    for (I = 0; I < Columns.Count; I++)
                    {
                        if (Columns[I].Field == Field)
                        {
                            InvalidateCol(DataToRawColumn(I));
                        }
                    }
                }

                CField = SelectedField;
                // The editor is refreshed only if the changed field is the selected one, or the
                // whole record changed, and its text now differs from FEditText. Under a Korean
                // primary language it also has to follow an Escape.
                if (Field == null || CField == Field)
                {
                    if (CField != null && CField.Text != FEditText)
                    {
                        if (Elrevia.Vcl.Units.SysUtils.SysLocale.PriLangID != LANG_KOREAN || FIsESCKey)
                        {
                            InvalidateEditor();
                            if (InplaceEditor != null)
                            {
                                InplaceEditor.Deselect();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Under a far-east locale with columns, applies the selected column's stored IME name and
        /// mode on top of the captured originals. Settings the column does not store fall back to
        /// the originals. The result is copied to the in-place editor when one exists.
        /// </summary>
        internal void SetIme()
        {
            TColumn Column = default;

            if (Elrevia.Vcl.Units.SysUtils.SysLocale.FarEast && Columns.Count != 0)
            {
                ImeName = FOriginalImeName;
                ImeMode = FOriginalImeMode;
                Column = Columns[SelectedIndex];
                if (Column.IsImeNameStored())
                {
                    ImeName = Column.ImeName;
                }

                if (Column.IsImeModeStored())
                {
                    ImeMode = Column.ImeMode;
                }

                if (InplaceEditor != null)
                {
                    (InplaceEditor as TDBGridInplaceEdit).ImeName = ImeName;
                    (InplaceEditor as TDBGridInplaceEdit).ImeMode = ImeMode;
                }
            }
        }

        /// <summary>
        /// Copies the items of Value into the existing collection; the grid keeps its own Columns
        /// object.
        /// </summary>
        internal void SetColumns(TDBGridColumns Value)
        {
            Columns.Assign(Value);
        }

        /// <summary>
        /// A unidirectional dataset is rejected through DatabaseError before anything changes.
        /// Assigning the current source again does nothing.
        /// </summary>
        internal void SetDataSource(TDataSource Value)
        {
            if (Value != FDataLink.DataSource)
            {
                if (Value != null && Value.DataSet != null && Value.DataSet.IsUniDirectional)
                {
                    Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Vcl.Units.DBConsts.SDataSetUnidirectional, (System.ComponentModel.Component)null);
                }

                // Bookmarks belong to the old dataset, so they are dropped before the link
                // switches.
                FBookmarks.Clear();
                FDataLink.DataSource = Value;
                if (Value != null)
                {
                    // Asks for a removal notification, so Notification sets DataSource to null if
                    // the source is freed.
                    Value.FreeNotification(this);
                }
            }
        }

        /// <summary>
        /// Maps the grid options to base grid options and stores the result. A change to any
        /// layout-affecting option triggers a relayout.
        /// </summary>
        internal void SetOptions(TDBGridOptions Value)
        {
            TGridOptions NewGridOptions = default;

            TDBGridOptions ChangedOptions = default;

            if (FOptions != Value)
            {
                NewGridOptions = default;
                if ((Value & TDBGridOptions.dgColLines) != 0)
                {
                    NewGridOptions |= TGridOptions.goFixedVertLine | TGridOptions.goVertLine;
                }

                if ((Value & TDBGridOptions.dgRowLines) != 0)
                {
                    NewGridOptions |= TGridOptions.goFixedHorzLine | TGridOptions.goHorzLine;
                }

                if ((Value & TDBGridOptions.dgColumnResize) != 0)
                {
                    NewGridOptions |= TGridOptions.goColSizing | TGridOptions.goColMoving;
                }

                if ((Value & TDBGridOptions.dgTabs) != 0)
                {
                    NewGridOptions |= TGridOptions.goTabs;
                }

                // Row selection forces dgAlwaysShowEditor and dgEditing off in the stored value
                // too, so the checks below and the later FOptions never see them with dgRowSelect.
                if ((Value & TDBGridOptions.dgRowSelect) != 0)
                {
                    NewGridOptions |= TGridOptions.goRowSelect;
                    Value &= ~TDBGridOptions.dgAlwaysShowEditor;
                    Value &= ~TDBGridOptions.dgEditing;
                }

                if ((Value & TDBGridOptions.dgEditing) != 0)
                {
                    NewGridOptions |= TGridOptions.goEditing;
                }

                if ((Value & TDBGridOptions.dgAlwaysShowEditor) != 0)
                {
                    NewGridOptions |= TGridOptions.goAlwaysShowEditor;
                }

                base.Options = NewGridOptions;
                // True only when dgMultiSelect was on and is now off: the existing selection is
                // discarded.
                if ((FOptions & ~Value & TDBGridOptions.dgMultiSelect) != 0)
                {
                    FBookmarks.Clear();
                }

                // Symmetric difference of old and new sets. Example: old {dgTitles, dgIndicator}
                // and new {dgTitles, dgRowSelect} give {dgIndicator, dgRowSelect}, which triggers
                // LayoutChanged.
                ChangedOptions = (FOptions | Value) & ~(FOptions & Value);
                FOptions = Value;
                // Changes to options outside this mask, such as dgTabs, dgColumnResize,
                // dgMultiSelect, dgConfirmDelete or dgCancelOnExit, update the options without a
                // relayout.
                if ((ChangedOptions & (TDBGridOptions.dgEditing | TDBGridOptions.dgAlwaysShowEditor | TDBGridOptions.dgTitles | TDBGridOptions.dgIndicator | TDBGridOptions.dgColLines | TDBGridOptions.dgRowLines | TDBGridOptions.dgRowSelect | TDBGridOptions.dgAlwaysShowSelection)) != 0)
                {
                    LayoutChanged();
                }
            }
        }

        /// <summary>
        /// Moves to the column bound to Value. MoveCol is called for every matching column, so with
        /// duplicates the last match is selected. Null or an unbound field leaves the selection as
        /// it is.
        /// </summary>
        internal void SetSelectedField(TField Value)
        {
            int I = default;

            if (Value != null)
            {
                for (I = 0; I < Columns.Count; I++)
                {
                    if (Columns[I].Field == Value)
                    {
                        MoveCol(DataToRawColumn(I), 0);
                    }
                }
            }
        }

        /// <summary>
        /// Takes a data-column index and converts it to raw before moving.
        /// </summary>
        internal void SetSelectedIndex(int Value)
        {
            MoveCol(DataToRawColumn(Value), 0);
        }

        /// <summary>
        /// Copies Value into the owned title font. Title row heights are recomputed only when
        /// titles are shown.
        /// </summary>
        internal void SetTitleFont(TFont Value)
        {
            FTitleFont.Assign(Value);
            if ((Options & TDBGridOptions.dgTitles) != 0)
            {
                LayoutChanged();
            }
        }

        /// <summary>
        /// Reacts to a title font change: ParentFont is switched off unless CMParentFontChanged set
        /// the font or the component is loading. A relayout follows when titles are shown.
        /// </summary>
        internal void TitleFontChanged(object Sender)
        {
            if (!FSelfChangingTitleFont && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
            {
                ParentFont = false;
            }

            if ((Options & TDBGridOptions.dgTitles) != 0)
            {
                LayoutChanged();
            }
        }

        /// <summary>
        /// Writes the editor text back to the selected field only when it differs, so an unchanged
        /// cell does not assign the field's Text.
        /// </summary>
        internal void UpdateData()
        {
            TField Field = default;

            Field = SelectedField;
            if (Field != null && Field.Text != FEditText)
            {
                Field.Text = FEditText;
            }
        }

        /// <summary>
        /// Keeps the grid's current row on the link's active record. Example: ActiveRecord 3 with
        /// one title row gives raw row 4. It does nothing while inactive, unallocated or loading.
        /// </summary>
        internal void UpdateActive()
        {
            TField Field = default;

            int NewRow = default;

            if (FDataLink.Active && HandleAllocated() && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
            {
                NewRow = FDataLink.ActiveRecord + FTitleOffset;
                if (Row != NewRow)
                {
                    // The editor is hidden before the row move unless dgAlwaysShowEditor keeps it
                    // shown; either way it is invalidated afterwards to reload the new record's
                    // text.
                    if ((Options & TDBGridOptions.dgAlwaysShowEditor) == 0)
                    {
                        HideEditor();
                    }

                    MoveColRow(Col, NewRow, false, false);
                    InvalidateEditor();
                }

                // Even without a row change, a selected field whose text no longer matches
                // FEditText marks the editor stale.
                Field = SelectedField;
                if (Field != null && Field.Text != FEditText)
                {
                    InvalidateEditor();
                }
            }
        }

        /// <summary>
        /// Under a far-east locale, recomputes the column's IME settings and applies them to the
        /// window handle.
        /// </summary>
        internal void UpdateIme()
        {
            if (Elrevia.Vcl.Units.SysUtils.SysLocale.FarEast)
            {
                SetIme();
                Elrevia.Vcl.Units.Controls.SetImeName(ImeName);
                Elrevia.Vcl.Units.Controls.SetImeMode(Handle, ImeMode);
            }
        }

        /// <summary>
        /// Sizes the grid to the title rows plus the records the link can buffer. It keeps at least
        /// one row below the title rows so FixedRows = FTitleOffset always leaves a data row.
        /// </summary>
        internal void UpdateRowCount()
        {
            TGridDataLink Link = default;

            int OldRowCount = default;

            OldRowCount = RowCount;
            if (RowCount <= FTitleOffset)
            {
                RowCount = FTitleOffset + 1;
            }

            FixedRows = FTitleOffset;
            Link = FDataLink;
            // When inactive, empty or without a handle the grid shows one blank data row under the
            // titles.
            if (!Link.Active || Link.RecordCount == 0 || !HandleAllocated())
            {
                RowCount = 1 + FTitleOffset;
            }
            else
            {
                // RowCount is first raised to 1000 so VisibleRowCount reports every row that fits
                // the client height. That count becomes the link's buffer size, and RowCount then
                // shrinks to the records actually buffered. Example: 20 rows fit, 12 records, 1
                // title row gives RowCount 13.
                RowCount = 1000;
                FDataLink.BufferCount = VisibleRowCount;
                RowCount = Link.RecordCount + FTitleOffset;
                if ((Options & TDBGridOptions.dgRowSelect) != 0)
                {
                    TopRow = FixedRows;
                }

                UpdateActive();
            }

            // Only a change in row count forces a full repaint here.
            if (OldRowCount != RowCount)
            {
                Invalidate();
            }
        }

        /// <summary>
        /// Streaming writer paired with ReadColumns: default-state columns are written as a null
        /// collection, so only customized columns are persisted.
        /// </summary>
        internal void WriteColumns(TWriter Writer)
        {
            if (Columns.State == TDBGridColumnsState.csCustomized)
            {
                Writer.WriteCollection(Columns);
            }
            else
            {
                Writer.WriteCollection(null);
            }
        }

        /// <summary>
        /// After the base handles the change, copies this grid's BiDiMode to the parent of each
        /// grid component this grid owns. Owned grids without a parent are skipped.
        /// </summary>
        [Elrevia.Delphi.MessageMethodAttribute(45116)]
        public virtual void CMBiDiModeChanged(ref TMessage Message)
        {
            int I = default;

            TCustomDBGrid Grid = default;

            base.CMBiDiModeChanged(ref Message);
            for (I = 0; I < TComponentHelper.get_ComponentCount(this); I++)
            {
                if (TComponentHelper.get_Components(this, I) is TCustomDBGrid)
                {
                    Grid = (TCustomDBGrid)TComponentHelper.get_Components(this, I);
                    if (Grid.Parent != null)
                    {
                        Grid.Parent.BiDiMode = BiDiMode;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when focus leaves the grid. With dgCancelOnExit, an inserted record that neither
        /// the dataset nor the link marked modified is cancelled; otherwise pending edits go to the
        /// field. If that throws, focus returns to the grid, the exception is rethrown and base
        /// CMExit does not run.
        /// </summary>
        [Elrevia.Delphi.MessageMethodAttribute(45083)]
        public virtual void CMExit(ref TWMNoParams Message)
        {
            TDataSet DataSet = default;

            try
            {
                if (FDataLink.Active)
                {
                    DataSet = FDataLink.DataSet;
                    if ((Options & TDBGridOptions.dgCancelOnExit) != 0 && DataSet.State == TDataSetState.dsInsert && !DataSet.Modified && !FDataLink.FModified)
                    {
                        DataSet.Cancel();
                    }
                    else
                    {
                        FDataLink.UpdateData();
                    }
                }
            }
            catch (System.Exception)
            {
                SetFocus();
                throw;
            }

            base.CMExit(ref Message);
        }

        /// <summary>
        /// Each column refreshes its default font inside one layout lock, so the layout runs once
        /// at EndLayout rather than once per column.
        /// </summary>
        [Elrevia.Delphi.MessageMethodAttribute(45070)]
        public virtual void CMFontChanged(ref TMessage Message)
        {
            int I = default;

            base.CMFontChanged(ref Message);
            BeginLayout();
            try
            {
                for (I = 0; I < Columns.Count; I++)
                {
                    Columns[I].RefreshDefaultFont();
                }
            }
            finally
            {
                EndLayout();
            }
        }

        /// <summary>
        /// When the grid follows its parent's font, the title font is copied from Font under
        /// FSelfChangingTitleFont, which keeps TitleFontChanged from switching ParentFont off. Then
        /// the layout is redone.
        /// </summary>
        [Elrevia.Delphi.MessageMethodAttribute(45320)]
        public virtual void CMParentFontChanged(ref TCMParentFontChanged Message)
        {
            base.CMParentFontChanged(ref Message);
            if (ParentFont)
            {
                FSelfChangingTitleFont = true;
                try
                {
                    TitleFont = Font;
                }
                finally
                {
                    FSelfChangingTitleFont = false;
                }

                LayoutChanged();
            }
        }

        /// <summary>
        /// Handles the message DeferLayout posts. If the layout lock can be taken now, the layout
        /// runs through EndLayout; otherwise DeferLayout is called again to wait for a later pass.
        /// </summary>
        [Elrevia.Delphi.MessageMethodAttribute(1124)]
        public virtual void CMDeferLayout(ref object Message)
        {
            if (AcquireLayoutLock())
            {
                EndLayout();
            }
            else
            {
                DeferLayout();
            }
        }

        /// <summary>
        /// At design time, with no data link or with default columns whose link uses default fields
        /// or is inactive, a fixed system cursor is set. Otherwise the base grid picks the cursor,
        /// for example over sizing borders.
        /// </summary>
        [Elrevia.Delphi.MessageMethodAttribute(32)]
        public virtual void WMSetCursor(ref TWMSetCursor Msg)
        {
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && (FDataLink == null || Columns.State == TDBGridColumnsState.csDefault && (FDataLink.DefaultFields || !FDataLink.Active)))
            {
                Elrevia.Vcl.Units.Windows.SetCursor(Elrevia.Vcl.Units.Windows.LoadCursor(IntPtr.Zero, 32512));
            }
            else
            {
                base.WMSetCursor(ref Msg);
            }
        }

        /// <summary>
        /// The row count follows the new height unless an update lock is held; the titles are
        /// always repainted because the merged title rectangles depend on the width.
        /// </summary>
        [Elrevia.Delphi.MessageMethodAttribute(5)]
        public virtual void WMSize(ref TWMSize Message)
        {
            base.WMSize(ref Message);
            if (UpdateLock == 0)
            {
                UpdateRowCount();
            }

            InvalidateTitles();
        }

        /// <summary>
        /// Vertical scroll bar commands move the dataset cursor, not a pixel offset; nothing
        /// happens if focus cannot be taken or the link is inactive.
        /// </summary>
        [Elrevia.Delphi.MessageMethodAttribute(277)]
        public virtual void WMVScroll(ref TWMScroll Message)
        {
            TDataSet DataSet = default;

            tagSCROLLINFO SI = default;

            if (AcquireFocus() && FDataLink.Active)
            {
                DataSet = FDataLink.DataSet;
                switch (Message.ScrollCode)
                {
                    // One row above the buffer window. Example: ActiveRecord 5 gives MoveBy(-6),
                    // one record before the top visible row.
                    case SB_LINEUP:
                        FDataLink.MoveBy(-FDataLink.ActiveRecord - 1);
                        break;
                    // One row past the buffer window. Example: 20 buffered records with
                    // ActiveRecord 5 give MoveBy(15), one past the last visible row.
                    case SB_LINEDOWN:
                        FDataLink.MoveBy(FDataLink.RecordCount - FDataLink.ActiveRecord);
                        break;
                    case SB_PAGEUP:
                        FDataLink.MoveBy(-VisibleRowCount);
                        break;
                    case SB_PAGEDOWN:
                        FDataLink.MoveBy(VisibleRowCount);
                        break;
                    // For a sequenced dataset the thumb's track position is a record number,
                    // clamped by First at 1 or below and Last at RecordCount or above.
                    case SB_THUMBPOSITION:
                        if (DataSet.IsSequenced())
                        {
                            SI.cbSize = (uint)Marshal.SizeOf(typeof(tagSCROLLINFO));
                            SI.fMask = SIF_ALL;
                            Elrevia.Vcl.Units.Windows.GetScrollInfo(Handle, SB_VERT, ref SI);
                            if (SI.nTrackPos <= 1)
                            {
                                DataSet.First();
                            }
                            else if (SI.nTrackPos >= DataSet.RecordCount)
                            {
                                DataSet.Last();
                            }
                            else
                            {
                                DataSet.RecNo = SI.nTrackPos;
                            }
                        }
                        else
                        {
                            // Non-sequenced datasets use the five-step scale from UpdateScrollBar:
                            // the ends jump to first or last, 1 and 3 page, and 2 (middle) does
                            // nothing.
                            switch (Message.Pos)
                            {
                                case 0:
                                    DataSet.First();
                                    break;
                                case 1:
                                    FDataLink.MoveBy(-VisibleRowCount);
                                    break;
                                case 2:
                                    break;
                                case 3:
                                    FDataLink.MoveBy(VisibleRowCount);
                                    break;
                                case 4:
                                    DataSet.Last();
                                    break;
                            }
                        }

                        break;
                    case SB_BOTTOM:
                        DataSet.Last();
                        break;
                    case SB_TOP:
                        DataSet.First();
                        break;
                }
            }
        }

        /// <summary>
        /// The editor is opened as soon as IME composition starts, after the base handling.
        /// </summary>
        [Elrevia.Delphi.MessageMethodAttribute(269)]
        public virtual void WMIMEStartComp(ref TMessage Message)
        {
            base.WMIMEStartComp(ref Message);
            ShowEditor();
        }

        /// <summary>
        /// Focus arriving from the grid's own in-place editor keeps the IME settings; any other
        /// source reapplies them before the base handling.
        /// </summary>
        [Elrevia.Delphi.MessageMethodAttribute(7)]
        public virtual void WMSetFocus(ref TWMSetFocus Message)
        {
            if (InplaceEditor == null || (IntPtr)Message.FocusedWnd != InplaceEditor.Handle)
            {
                SetIme();
            }

            base.WMSetFocus(ref Message);
        }

        /// <summary>
        /// Outside far-east locales this is plain base handling. Otherwise the IME name and mode go
        /// back to the screen defaults, and the default keyboard layout is activated unless focus
        /// moves into the grid's own editor, whose handle arrives in WParam.
        /// </summary>
        [Elrevia.Delphi.MessageMethodAttribute(8)]
        public virtual void WMKillFocus(ref TWMKillFocus Message)
        {
            if (!Elrevia.Vcl.Units.SysUtils.SysLocale.FarEast)
            {
                base.WMKillFocus(ref Message);
            }
            else
            {
                ImeName = Elrevia.Vcl.Units.Forms.Screen.DefaultIme;
                ImeMode = TImeMode.imDontCare;
                base.WMKillFocus(ref Message);
                if (InplaceEditor == null || ((TMessageCracker)Message).OriginalMessage.WParam != InplaceEditor.Handle)
                {
                    Elrevia.Vcl.Units.Windows.ActivateKeyboardLayout(Elrevia.Vcl.Units.Forms.Screen.DefaultKbLayout, KLF_ACTIVATE);
                }
            }
        }

        /// <summary>
        /// Example with the indicator on: raw column 3 gives data column 2, and raw column 0 gives
        /// -1.
        /// </summary>
        protected internal int RawToDataColumn(int ACol)
        {
            int Result = default;

            Result = ACol - FIndicatorOffset;
            return Result;
        }

        /// <summary>
        /// Inverse of RawToDataColumn: with the indicator on, data column 0 gives raw column 1.
        /// </summary>
        protected internal int DataToRawColumn(int ACol)
        {
            int Result = default;

            Result = ACol + FIndicatorOffset;
            return Result;
        }

        /// <summary>
        /// Succeeds only when neither an update lock nor a layout lock is held; on success the
        /// caller owns one layout level and must release it with EndLayout or CancelLayout.
        /// </summary>
        protected internal bool AcquireLayoutLock()
        {
            bool Result = default;

            Result = (FUpdateLock == 0 && FLayoutLock == 0);
            if (Result)
            {
                BeginLayout();
            }

            return Result;
        }

        /// <summary>
        /// Every layout level also holds an update level. The column collection enters update mode
        /// only at the outermost level, matching the single Columns.EndUpdate in EndLayout and
        /// CancelLayout.
        /// </summary>
        protected internal void BeginLayout()
        {
            BeginUpdate();
            if (FLayoutLock == 0)
            {
                Columns.BeginUpdate();
            }

            ++FLayoutLock;
        }

        protected internal void BeginUpdate()
        {
            ++FUpdateLock;
        }

        /// <summary>
        /// For object-view datasets, column sizing is refused when the pointer is on a title row
        /// above the column's depth, which is a merged parent title. Example: a column at depth 2
        /// with the pointer on row 1 has 2 &gt; 1, so the state resets to gsNormal.
        /// </summary>
        protected internal override void CalcSizingState(int X, int Y, ref TGridState State, ref int Index, ref int SizingPos, ref int SizingOfs, ref TGridDrawInfo FixedInfo)
        {
            TGridCoord Coord = default;

            base.CalcSizingState(X, Y, ref State, ref Index, ref SizingPos, ref SizingOfs, ref FixedInfo);
            if (State == TGridState.gsColSizing && FDataLink != null && FDataLink.DataSet != null && FDataLink.DataSet.ObjectView)
            {
                Coord = base.MouseCoord(X, Y);
                Coord.X = RawToDataColumn(Coord.X);
                if (Coord.X >= 0 && Coord.X < Columns.Count && Columns[Coord.X].Depth() > Coord.Y)
                {
                    State = TGridState.gsNormal;
                }
            }
        }

        /// <summary>
        /// Releases one layout level without running InternalLayout; the outermost level also ends
        /// the column update. It does nothing when no layout lock is held.
        /// </summary>
        protected internal void CancelLayout()
        {
            if (FLayoutLock > 0)
            {
                if (FLayoutLock == 1)
                {
                    Columns.EndUpdate();
                }

                --FLayoutLock;
                EndUpdate();
            }
        }

        /// <summary>
        /// A key reaches the editor only when the link is active and the selected column's field
        /// exists and accepts that character.
        /// </summary>
        protected internal  override bool CanEditAcceptKey(char Key)
        {
            bool Result = default;

            TColumn Column = default;

            Column = Columns[SelectedIndex];
            Result = (FDataLink.Active && Column.Field != null && Column.Field.IsValidChar(Key));
            return Result;
        }

        /// <summary>
        /// Decides whether the selected cell may be edited. It also puts the record into edit mode,
        /// so the dataset state can change as a side effect.
        /// </summary>
        protected internal  override bool CanEditModify()
        {
            bool Result = default;

            TColumn Column = default;

            Result = false;
            if ((!ReadOnly) && FDataLink.Active && !FDataLink.ReadOnly)
            {
                Column = Columns[SelectedIndex];
                // Editable types are those before ftBytes, from ftAutoInc up to ftBlob, from
                // ftFixedChar up to ftADT, and from ftOraBlob on; any type qualifies if the field
                // has an OnSetText handler.
                if (!Column.ReadOnly && Column.Field != null && Column.Field.CanModify && ((Column.Field.DataType < TFieldType.ftBytes || Column.Field.DataType >= TFieldType.ftAutoInc && (Column.Field.DataType < TFieldType.ftBlob || Column.Field.DataType >= TFieldType.ftFixedChar && (Column.Field.DataType < TFieldType.ftADT || Column.Field.DataType >= TFieldType.ftOraBlob))) || Column.Field.OnSetText != null))
                {
                    // Edit may fail to enter edit mode; the result follows Editing, and only then
                    // is the link marked modified.
                    FDataLink.Edit();
                    Result = FDataLink.Editing;
                    if (Result)
                    {
                        FDataLink.Modified();
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// No editor is shown while a layout is in progress.
        /// </summary>
        protected internal  override bool CanEditShow()
        {
            bool Result = default;

            Result = LayoutLock == 0 && base.CanEditShow();
            return Result;
        }

        protected internal virtual void CellClick(TColumn Column)
        {
            if (FOnCellClick != null)
            {
                FOnCellClick(Column);
            }
        }

        /// <summary>
        /// Converts both raw indices to data indices before moving the column. Example with the
        /// indicator on: raw 3 to raw 1 moves column 2 to index 0, and the handler receives 2 and
        /// 0.
        /// </summary>
        protected internal override void ColumnMoved(int FromIndex, int ToIndex)
        {
            FromIndex = RawToDataColumn(FromIndex);
            ToIndex = RawToDataColumn(ToIndex);
            Columns[FromIndex].Index = ToIndex;
            if (FOnColumnMoved != null)
            {
                FOnColumnMoved(this, FromIndex, ToIndex);
            }
        }

        /// <summary>
        /// Computes the on-screen rectangle of the title piece at raw row ARow for Col, merged
        /// across all columns sharing the same ancestor at that depth, and returns that ancestor in
        /// MasterCol. The rectangle stays empty when no ancestor exists.
        /// </summary>
        protected internal TRect CalcTitleRect(TColumn Col, int ARow, ref TColumn MasterCol)
        {
            TRect Result = default;

            TGridDrawInfo DrawInfo = default;

            int i = default, R = default, DataCol = default;

            bool RightToLeft = default;

            MasterCol = ColumnAtDepth(Col, ARow);
            if (MasterCol != null)
            {
                DataCol = DataToRawColumn(MasterCol.Index);
                // If the master column is scrolled off to the left, the rectangle starts at
                // LeftCol, on row ARow or the column's own depth, whichever is smaller.
                if (DataCol >= LeftCol)
                {
                    R = MasterCol.Depth();
                }
                else
                {
                    DataCol = LeftCol;
                    if (Col.Depth() > ARow)
                    {
                        R = ARow;
                    }
                    else
                    {
                        R = Col.Depth();
                    }
                }

                Result = CellRect(DataCol, R);
                RightToLeft = UseRightToLeftAlignment() && Canvas.CanvasOrientation == TCanvasOrientation.coLeftToRight;
                // Extends the rectangle over following columns with the same master, stopping at
                // the first one with a different master or one that lies off screen (right edge 0,
                // or left edge past ClientWidth in right-to-left drawing).
                for (DataCol = Col.Index; DataCol < Columns.Count; DataCol++)
                {
                    if (ColumnAtDepth(Columns[DataCol], ARow) != MasterCol)
                    {
                        break;
                    }

                    if (!RightToLeft)
                    {
                        i = CellRect(DataToRawColumn(DataCol), ARow).Right;
                        if (i == 0)
                        {
                            break;
                        }

                        Result.Right = System.Math.Max(Result.Right, i);
                    }
                    else
                    {
                        i = CellRect(DataToRawColumn(DataCol), ARow).Left;
                        if (i >= ClientWidth)
                        {
                            break;
                        }

                        Result.Left = i;
                    }
                }

                // A column shallower than the deepest title row stretches its title down to the
                // bottom of the fixed area. Example: FixedRows 3 and a depth-0 column at row 0
                // give 0 < 2, so the cell covers all three title rows.
                R = Col.Depth();
                if (R <= ARow && R < FixedRows - 1)
                {
                    CalcFixedInfo(ref DrawInfo);
                    Result.Bottom = DrawInfo.Vert.FixedBoundary - DrawInfo.Vert.EffectiveLineWidth;
                }
            }

            return Result;
        }

        /// <summary>
        /// Walks up ParentColumn until the depth is at most ADepth. Example: a depth-2 column asked
        /// for depth 0 returns its grandparent; a null column or a broken chain returns null.
        /// </summary>
        protected internal TColumn ColumnAtDepth(TColumn Col, int ADepth)
        {
            TColumn Result = default;

            Result = Col;
            while (Result?.Depth() > ADepth)
            {
                Result = Result.ParentColumn;
            }

            return Result;
        }

        /// <summary>
        /// The IME is updated for the new column before the handler runs.
        /// </summary>
        protected internal virtual void ColEnter()
        {
            UpdateIme();
            if (FOnColEnter != null)
            {
                FOnColEnter(this);
            }
        }

        protected internal virtual void ColExit()
        {
            if (FOnColExit != null)
            {
                FOnColExit(this);
            }
        }

        /// <summary>
        /// Virtual factory, so descendants can supply their own column collection type.
        /// </summary>
        protected internal virtual TDBGridColumns CreateColumns()
        {
            TDBGridColumns Result = default;

            Result = new TDBGridColumns(this, TColumn.MetaTColumn.Instance);
            return Result;
        }

        protected internal  override TInplaceEdit CreateEditor()
        {
            TInplaceEdit Result = default;

            Result = new TDBGridInplaceEdit(this);
            return Result;
        }

        protected internal virtual TGridDataLink CreateDataLink()
        {
            TGridDataLink Result = default;

            Result = new TGridDataLink(this);
            return Result;
        }

        /// <summary>
        /// Window creation runs under an update lock. Row count, current row and scroll bar are
        /// synced once the handle exists, and the IME name and mode in effect become the originals
        /// that SetIme restores.
        /// </summary>
        [System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
        protected internal  override void CreateWnd()
        {
            BeginUpdate();
            try
            {
                base.CreateWnd();
            }
            finally
            {
                EndUpdate();
            }

            UpdateRowCount();
            UpdateActive();
            UpdateScrollBar();
            FOriginalImeName = ImeName;
            FOriginalImeMode = ImeMode;
        }

        /// <summary>
        /// Queues at most one deferred-layout message: PeekMessage with flag 0 only checks the
        /// queue without removing anything. Then one layout level is released without laying out.
        /// </summary>
        protected internal void DeferLayout()
        {
            tagMSG Msg = default;

            if (HandleAllocated())
            {
                if (!Elrevia.Vcl.Units.Windows.PeekMessage(out Msg, Handle, 1124, 1124, 0))
                {
                    Elrevia.Vcl.Units.Windows.PostMessage(Handle, 1124, IntPtr.Zero, IntPtr.Zero);
                }
            }

            CancelLayout();
        }

        /// <summary>
        /// Builds the link's field mapping. Customized columns give a sparse map with one entry per
        /// column name, hidden columns included. Default columns map only the dataset's Visible
        /// fields by full name.
        /// </summary>
        protected internal virtual void DefineFieldMap()
        {
            TField Field = default;

            int I = default;

            if (FColumns.State == TDBGridColumnsState.csCustomized)
            {
                DataLink.SparseMap = true;
                for (I = 0; I < FColumns.Count; I++)
                {
                    FDataLink.AddMapping(FColumns[I].FieldName);
                }
            }
            else
            {
                FDataLink.SparseMap = false;
                TDataSet DataSet = default;
                DataSet = DataLink.DataSet;
                for (I = 0; I < DataSet.FieldList.Count; I++)
                {
                    Field = DataSet.FieldList.get_Fields(I);
                    if (Field.Visible)
                    {
                        DataLink.AddMapping(Field.FullName);
                    }
                }
            }
        }

        /// <summary>
        /// Columns are streamed when there is no ancestor and they are customized, when their state
        /// differs from the ancestor's, or when both are customized and the collections differ.
        /// </summary>
        protected internal  override void DefineProperties(TFiler Filer)
        {
            TDBGridColumnsState ColumnsState = default;

            bool HasColumns = default;

            ColumnsState = Columns.State;
            if (Filer.Ancestor == null)
            {
                HasColumns = ColumnsState == TDBGridColumnsState.csCustomized;
            }
            else if (ColumnsState != (Filer.Ancestor as TCustomDBGrid).Columns.State)
            {
                HasColumns = true;
            }
            else
            {
                HasColumns = ColumnsState == TDBGridColumnsState.csCustomized && (!Elrevia.Vcl.Units.Classes.CollectionsEqual(Columns, (Filer.Ancestor as TCustomDBGrid).Columns, this, Filer.Ancestor as TCustomDBGrid));
            }

            Filer.DefineProperty("Columns", new TReaderProc(ReadColumns), new TWriterProc(WriteColumns), HasColumns);
        }

        /// <summary>
        /// Paints one raw cell: indicator cells, title cells and data cells each have their own
        /// path. During loading the cell is only filled with the background colour.
        /// </summary>
        protected internal  override void DrawCell(int ACol, int ARow, TRect ARect, TGridDrawState AState)
        {
            TColumn Column = default;

            TCanvas VCanvas = default;

            bool Highlight = default;

            byte FrameOffs = default;

            int DrawState = default, SaveCurRec = default;

            string S = default;

            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) != 0)
            {
                Canvas.Brush.Color = Color;
                Canvas.FillRect(ARect);
            }
            else
            {
                // Converts to data coordinates, so title rows become negative rows and the
                // indicator column becomes column -1.
                ARow = ARow - FTitleOffset;
                ACol = ACol - FIndicatorOffset;
                // With both line options on, fixed cells are shrunk by one pixel for the edge
                // drawn at the end, and their text is inset 1 instead of 2.
                if ((AState & TGridDrawState.gdFixed) != 0 && (Options & (TDBGridOptions.dgColLines | TDBGridOptions.dgRowLines)) == (TDBGridOptions.dgColLines | TDBGridOptions.dgRowLines))
                {
                    Elrevia.Vcl.Units.Windows.InflateRect(ref ARect, -1, -1);
                    FrameOffs = 1;
                }
                else
                {
                    FrameOffs = 2;
                }

                if ((AState & TGridDrawState.gdFixed) != 0 && ACol < 0)
                {
                    Canvas.Brush.Color = FixedColor;
                    Canvas.FillRect(ARect);
                    if (DataLink != null && DataLink.Active)
                    {
                        Highlight = false;
                        // The active record is pointed at the painted row only long enough to read
                        // its bookmark, and restored in finally so the dataset cursor view is
                        // unchanged.
                        if (ARow >= 0)
                        {
                            SaveCurRec = FDataLink.ActiveRecord;
                            try
                            {
                                FDataLink.ActiveRecord = ARow;
                                Highlight = RowIsMultiSelected(this);
                            }
                            finally
                            {
                                FDataLink.ActiveRecord = SaveCurRec;
                            }
                        }

                        if (ARow == FDataLink.ActiveRecord | Highlight)
                        {
                            // Image index: 0 current row, 1 editing, 2 inserting, 3 another
                            // multi-selected row, 4 multi-selected current row, the last two only
                            // while browsing.
                            DrawState = 0;
                            if (FDataLink.DataSet != null)
                            {
                                switch (FDataLink.DataSet.State)
                                {
                                    case TDataSetState.dsEdit:
                                        DrawState = 1;
                                        break;
                                    case TDataSetState.dsInsert:
                                        DrawState = 2;
                                        break;
                                    case TDataSetState.dsBrowse:
                                        if (Highlight)
                                        {
                                            if (ARow != FDataLink.ActiveRecord)
                                            {
                                                DrawState = 3;
                                            }
                                            else
                                            {
                                                DrawState = 4;
                                            }
                                        }

                                        break;
                                }
                            }

                            FIndicators.BkColor = FixedColor;
                            // Right-aligned inside the cell, FrameOffs from the edge, moved one
                            // pixel further in right-to-left canvas orientation.
                            int IndicatorLeft = ARect.Right - FIndicators.Width - FrameOffs;
                            if (Canvas.CanvasOrientation == TCanvasOrientation.coRightToLeft)
                            {
                                IndicatorLeft++;
                            }

                            FIndicators.Draw(Canvas, IndicatorLeft, (ARect.Top + ARect.Bottom - FIndicators.Height) / 2, DrawState, true);
                            // Records which raw row shows the current-record glyph, so
                            // EditingChanged and Scroll can repaint it.
                            if (ARow == FDataLink.ActiveRecord)
                            {
                                FSelRow = ARow + FTitleOffset;
                            }
                        }
                    }
                }
                else
                {
                    VCanvas = Canvas;
                    Column = Columns[ACol];
                    // Columns that are not showing draw nothing, not even a background.
                    if (!Column.Showing)
                    {
                        return;
                    }

                    // Column font and colour apply to data cells only; title cells take theirs
                    // from the master column in DrawTitleCell.
                    if ((AState & TGridDrawState.gdFixed) == 0)
                    {
                        VCanvas.Font = Column.Font;
                        VCanvas.Brush.Color = Column.Color;
                    }

                    if (ARow < 0)
                    {
                        // DrawTitleCell takes the raw row back and clears gdFixed in AState, so
                        // the fixed-edge drawing at the end of this method skips title cells.
                        DrawTitleCell(this, ARect, FrameOffs, ACol, ARow + FTitleOffset, Column, ref AState);
                    }
                    else if (FDataLink == null || !FDataLink.Active)
                    {
                        VCanvas.FillRect(ARect);
                    }
                    else
                    {
                        S = "";
                        SaveCurRec = FDataLink.ActiveRecord;
                        try
                        {
                            // The field value is read with the active record pointed at the
                            // painted row; the saved record is restored in finally even if a
                            // handler throws.
                            FDataLink.ActiveRecord = ARow;
                            if (Column.Field != null)
                            {
                                S = Column.Field.DisplayText;
                            }

                            Highlight = HighlightCell(ACol, ARow, S, AState);
                            if (Highlight)
                            {
                                VCanvas.Brush.Color = TColor.clHighlight;
                                VCanvas.Font.Color = TColor.clHighlightText;
                            }

                            if (!Enabled)
                            {
                                VCanvas.Font.Color = TColor.clGrayText;
                            }

                            if (FDefaultDrawing)
                            {
                                Elrevia.Vcl.Units.DBGrids.WriteText(Canvas, ARect, 2, 2, S, Column.Alignment, UseRightToLeftAlignmentForField(Column.Field, Column.Alignment));
                            }

                            // OnDrawDataCell runs only with default columns; OnDrawColumnCell runs
                            // for every data cell, after the default text when FDefaultDrawing is
                            // set.
                            if (Columns.State == TDBGridColumnsState.csDefault)
                            {
                                DrawDataCell(ARect, Column.Field, AState);
                            }

                            DrawColumnCell(ARect, ACol, Column, AState);
                        }
                        finally
                        {
                            FDataLink.ActiveRecord = SaveCurRec;
                        }

                        if (FDefaultDrawing && (AState & TGridDrawState.gdSelected) != 0)
                        {
                            // The focus rectangle needs default drawing and a selected cell that
                            // is shown. It is also held back at design time, in row-select mode,
                            // under an update lock and when the grid is not its form's active
                            // control.
                            if (((Options & TDBGridOptions.dgAlwaysShowSelection) != 0) || Focused())
                            {
                                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 && (Options & TDBGridOptions.dgRowSelect) == 0 && UpdateLock == 0 && Elrevia.Vcl.Units.Forms.ValidParentForm(this, true).ActiveControl == this)
                                {
                                    Elrevia.Vcl.Units.Windows.DrawFocusRect(VCanvas.Handle, ref ARect);
                                }
                            }
                        }
                    }
                }

                // Grows the fixed cell back by the pixel taken earlier and draws its edges with
                // DrawEdge.
                if ((AState & TGridDrawState.gdFixed) != 0 && (Options & (TDBGridOptions.dgColLines | TDBGridOptions.dgRowLines)) == (TDBGridOptions.dgColLines | TDBGridOptions.dgRowLines))
                {
                    Elrevia.Vcl.Units.Windows.InflateRect(ref ARect, 1, 1);
                    Elrevia.Vcl.Units.Windows.DrawEdge(Canvas.Handle, ref ARect, 4, 12);
                    Elrevia.Vcl.Units.Windows.DrawEdge(Canvas.Handle, ref ARect, 4, 3);
                }
            }
        }

        /// <summary>
        /// Virtual hook behind OnDrawDataCell; DefaultDrawDataCell is the matching plain renderer.
        /// </summary>
        protected internal virtual void DrawDataCell([In] TRect Rect, TField Field, TGridDrawState State)
        {
            if (FOnDrawDataCell != null)
            {
                FOnDrawDataCell(this, Rect, Field, State);
            }
        }

        /// <summary>
        /// Virtual hook behind OnDrawColumnCell; DefaultDrawColumnCell is the matching plain
        /// renderer.
        /// </summary>
        protected internal virtual void DrawColumnCell([In] TRect Rect, int DataCol, TColumn Column, TGridDrawState State)
        {
            if (get_OnDrawColumnCell() != null)
            {
                get_OnDrawColumnCell()(this, Rect, DataCol, Column, State);
            }
        }

        /// <summary>
        /// Without a handler, the selected column opens the popup grid. The int.MinValue arguments
        /// make ShowPopupEditor place it at the current cell's bottom-right corner.
        /// </summary>
        protected internal virtual void EditButtonClick()
        {
            if (FOnEditButtonClick != null)
            {
                FOnEditButtonClick(this);
            }
            else
            {
                ShowPopupEditor(Columns[SelectedIndex], int.MinValue, int.MinValue);
            }
        }

        /// <summary>
        /// Releases one layout level. At the outermost level it runs InternalLayout and then ends
        /// the column update. The nested finally blocks lower both lock counts even if the layout
        /// throws.
        /// </summary>
        protected internal void EndLayout()
        {
            if (FLayoutLock > 0)
            {
                try
                {
                    try
                    {
                        if (FLayoutLock == 1)
                        {
                            InternalLayout();
                        }
                    }
                    finally
                    {
                        if (FLayoutLock == 1)
                        {
                            FColumns.EndUpdate();
                        }
                    }
                }
                finally
                {
                    --FLayoutLock;
                    EndUpdate();
                }
            }
        }

        /// <summary>
        /// Stays at zero when there is no matching BeginUpdate.
        /// </summary>
        protected internal void EndUpdate()
        {
            if (FUpdateLock > 0)
            {
                --FUpdateLock;
            }
        }

        /// <summary>
        /// Null for negative or too large data columns and while the link is inactive.
        /// </summary>
        protected internal TField GetColField(int DataCol)
        {
            TField Result = default;

            Result = null;
            if (DataCol >= 0 && FDataLink.Active && DataCol < Columns.Count)
            {
                Result = Columns[DataCol].Field;
            }

            return Result;
        }

        /// <summary>
        /// String and wide string fields limit the editor to the field's Size; every other type
        /// returns 0.
        /// </summary>
        protected internal override int GetEditLimit()
        {
            int Result = default;

            Result = 0;
            if (SelectedField != null)
            {
                switch (SelectedField.DataType)
                {
                    case TFieldType.ftString:
                    case TFieldType.ftWideString:
                        Result = SelectedField.Size;
                        break;
                }
            }

            return Result;
        }

        protected internal override string GetEditMask(int ACol, int ARow)
        {
            string Result = default;

            TColumn Column = default;

            Result = "";
            if (FDataLink.Active)
            {
                Column = Columns[RawToDataColumn(ACol)];
                if (Column.Field != null)
                {
                    Result = Column.Field.EditMask;
                }
            }

            return Result;
        }

        /// <summary>
        /// Chooses the editor button. cbsEllipsis always gives an ellipsis. cbsAuto picks a
        /// data-driven pick list for editable lookup fields, a fixed pick list for a non-empty,
        /// non-read-only PickList, or an ellipsis for reference and dataset fields. Everything else
        /// is a plain edit.
        /// </summary>
        protected internal override TEditStyle GetEditStyle(int ACol, int ARow)
        {
            TEditStyle Result = default;

            TField Field = default, LookupField = default;

            TColumn Column = default;

            ((TDBGridInplaceEdit)InplaceEditor).FUseDataList = false;
            Column = Columns[SelectedIndex];
            Result = TEditStyle.esSimple;
            if (Column.ButtonStyle == TColumnButtonStyle.cbsAuto)
            {
                if (Column.Field != null)
                {
                    Field = Column.Field;
                    if (Field.FieldKind == TFieldKind.fkLookup)
                    {
                        LookupField = Field.DataSet.FieldByName(Field.KeyFields);
                        // A lookup field needs a modifiable key field, a column that is not set
                        // read-only, a writable field and an active, writable link before its
                        // values come from the dataset list.
                        if (LookupField?.CanModify == true)
                        {
                            if (((Column.AssignedValues & TColumnValues.cvReadOnly) == 0) || !Column.ReadOnly)
                            {
                                if (!Field.ReadOnly && DataLink.Active && !DataLink.ReadOnly)
                                {
                                    Result = TEditStyle.esPickList;
                                    ((TDBGridInplaceEdit)InplaceEditor).FUseDataList = true;
                                }
                            }
                        }
                    }
                    else if (Column.PickList != null && Column.PickList.Count > 0 && !Column.ReadOnly)
                    {
                        Result = TEditStyle.esPickList;
                    }
                    else
                    {
                        switch (Field.DataType)
                        {
                            case TFieldType.ftReference:
                            case TFieldType.ftDataSet:
                                Result = TEditStyle.esEllipsis;
                                break;
                        }
                    }
                }
            }
            else if (Column.ButtonStyle == TColumnButtonStyle.cbsEllipsis)
            {
                Result = TEditStyle.esEllipsis;
            }

            return Result;
        }

        /// <summary>
        /// Reads the field text for the editor and keeps it in FEditText as the baseline for change
        /// checks.
        /// </summary>
        protected internal override string GetEditText(int ACol, int ARow)
        {
            string Result = default;

            TColumn Column = default;

            Result = "";
            if (FDataLink.Active)
            {
                Column = Columns[RawToDataColumn(ACol)];
                if (Column.Field != null)
                {
                    Result = Column.Field.Text;
                }
            }

            FEditText = Result;
            return Result;
        }

        protected internal string GetFieldValue(int ACol)
        {
            string Result = default;

            TField Field = default;

            Result = "";
            Field = GetColField(ACol);
            if (Field != null)
            {
                Result = Field.DisplayText;
            }

            return Result;
        }

        /// <summary>
        /// DrawCell has already pointed the active record at the painted row, so the bookmark
        /// lookup tests that row. Without a multi-selection hit, a selected cell is highlighted
        /// when selection is always shown or the grid is focused. In cell mode the highlight is
        /// also held back under an update lock.
        /// </summary>
        protected internal virtual bool HighlightCell(int DataCol, int DataRow, [In] string Value, TGridDrawState AState)
        {
            bool Result = default;

            int R = 0;

            Result = false;
            if ((Options & TDBGridOptions.dgMultiSelect) != 0 && DataLink.Active)
            {
                Result = FBookmarks.Find(DataLink.DataSource.DataSet.Bookmark, ref R);
            }

            if (!Result)
            {
                Result = (AState & TGridDrawState.gdSelected) != 0 && ((Options & TDBGridOptions.dgAlwaysShowSelection) != 0 || Focused()) && !(UpdateLock != 0 && (Options & TDBGridOptions.dgRowSelect) == 0);
            }

            return Result;
        }

        /// <summary>
        /// The user's OnKeyDown runs first and may change Key, which is passed by reference, before
        /// the grid acts on it. Nothing further happens while the link is inactive or
        /// CanGridAcceptKey rejects the key.
        /// </summary>
        protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
        {
            TKeyEvent KeyEvent = default;

            TDataSet DataSet = default;

            KeyEvent = OnKeyDown;
            if (KeyEvent != null)
            {
                KeyEvent(this, ref Key, Shift);
            }

            if (!FDataLink.Active || !CanGridAcceptKey(Key, Shift))
            {
                return;
            }

            // In right-to-left layout Left and Right swap meaning.
            if (UseRightToLeftAlignment())
            {
                if (Key == VK_LEFT)
                {
                    Key = VK_RIGHT;
                }
                else if (Key == VK_RIGHT)
                {
                    Key = VK_LEFT;
                }
            }

            DataSet = FDataLink.DataSet;
            if ((Shift & TShiftState.ssCtrl) != 0)
            {
                // With Ctrl, PgUp, PgDn, End, Home, Up and Down clear the multi-selection first;
                // Ctrl+Left and Ctrl+Right keep it.
                if ((Key >= VK_PRIOR && Key < VK_LEFT) || Key == VK_UP || Key == VK_DOWN)
                {
                    ClearSelection(this);
                }

                switch (Key)
                {
                    case VK_PRIOR:
                    case VK_UP:
                        // Top row of the buffered window: MoveBy(-ActiveRecord).
                        FDataLink.MoveBy(-FDataLink.ActiveRecord);
                        break;
                    case VK_NEXT:
                    case VK_DOWN:
                        // Bottom row of the buffered window. Example: BufferCount 20 and
                        // ActiveRecord 5 give MoveBy(14), which lands on index 19.
                        FDataLink.MoveBy(FDataLink.BufferCount - FDataLink.ActiveRecord - 1);
                        break;
                    case VK_LEFT:
                        MoveCol(FIndicatorOffset, 1);
                        break;
                    case VK_RIGHT:
                        MoveCol(ColCount - 1, -1);
                        break;
                    case VK_HOME:
                        DataSet.First();
                        break;
                    case VK_END:
                        DataSet.Last();
                        break;
                    case VK_DELETE:
                        // Ctrl+Delete deletes every bookmarked row when any are selected,
                        // otherwise the current record, if DeletePrompt agrees.
                        if ((!ReadOnly) && (!DataSet.IsEmpty()) && DataSet.CanModify && DeletePrompt(this))
                        {
                            if (FBookmarks.Count > 0)
                            {
                                FBookmarks.Delete();
                            }
                            else
                            {
                                DataSet.Delete();
                            }
                        }

                        break;
                }
            }
            else
            {
                switch (Key)
                {
                    case VK_UP:
                        PriorRow(this, Shift, true);
                        break;
                    case VK_DOWN:
                        NextRow(this, Shift, true);
                        break;
                    case VK_LEFT:
                        if ((Options & TDBGridOptions.dgRowSelect) != 0)
                        {
                            PriorRow(this, Shift, false);
                        }
                        else
                        {
                            MoveCol(Col - 1, -1);
                        }

                        break;
                    case VK_RIGHT:
                        if ((Options & TDBGridOptions.dgRowSelect) != 0)
                        {
                            NextRow(this, Shift, false);
                        }
                        else
                        {
                            MoveCol(Col + 1, 1);
                        }

                        break;
                    case VK_HOME:
                        // With a single data column or row selection, Home and End go to the first
                        // or last record; otherwise they go to the first or last column.
                        if (ColCount == FIndicatorOffset + 1 || (Options & TDBGridOptions.dgRowSelect) != 0)
                        {
                            ClearSelection(this);
                            DataSet.First();
                        }
                        else
                        {
                            MoveCol(FIndicatorOffset, 1);
                        }

                        break;
                    case VK_END:
                        if (ColCount == FIndicatorOffset + 1 || (Options & TDBGridOptions.dgRowSelect) != 0)
                        {
                            ClearSelection(this);
                            DataSet.Last();
                        }
                        else
                        {
                            MoveCol(ColCount - 1, -1);
                        }

                        break;
                    case VK_NEXT:
                        ClearSelection(this);
                        FDataLink.MoveBy(VisibleRowCount);
                        break;
                    case VK_PRIOR:
                        ClearSelection(this);
                        FDataLink.MoveBy(-VisibleRowCount);
                        break;
                    case VK_INSERT:
                        if (DataSet.CanModify && (!ReadOnly) && (Options & TDBGridOptions.dgEditing) != 0)
                        {
                            ClearSelection(this);
                            DataSet.Insert();
                        }

                        break;
                    case VK_TAB:
                        if ((Shift & TShiftState.ssAlt) == 0)
                        {
                            Tab(this, Shift, (Shift & TShiftState.ssShift) == 0);
                        }

                        break;
                    // Escape calls FDataLink.Reset, drops the multi-selection and hides the editor
                    // unless it is always shown.
                    case VK_ESCAPE:
                        if (Elrevia.Vcl.Units.SysUtils.SysLocale.PriLangID == LANG_KOREAN)
                        {
                            FIsESCKey = true;
                        }

                        FDataLink.Reset();
                        ClearSelection(this);
                        if ((Options & TDBGridOptions.dgAlwaysShowEditor) == 0)
                        {
                            base.HideEditor();
                        }

                        break;
                    case VK_F2:
                        EditorMode = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Every character clears the Korean Escape flag. Enter writes the pending edit to the
        /// field unless the editor is always shown.
        /// </summary>
        protected internal override void KeyPress(ref char Key)
        {
            FIsESCKey = false;
            if ((Options & TDBGridOptions.dgAlwaysShowEditor) == 0 && Key == VK_RETURN)
            {
                FDataLink.UpdateData();
            }

            base.KeyPress(ref Key);
        }

        protected internal void InvalidateCol(int ACol)
        {
            base.InvalidateCol(ACol);
        }

        protected internal void InvalidateRow(int ARow)
        {
            base.InvalidateRow(ARow);
        }

        /// <summary>
        /// Invalidates the full-width band from the top down to the end of the fixed rows, without
        /// erasing the background; it does nothing without titles or a handle.
        /// </summary>
        protected internal void InvalidateTitles()
        {
            TRect TitleRect = default;

            TGridDrawInfo DrawInfo = default;

            if (HandleAllocated())
            {
                if ((Options & TDBGridOptions.dgTitles) != 0)
                {
                    CalcFixedInfo(ref DrawInfo);
                    TitleRect = Elrevia.Vcl.Units.Types.Rect(0, 0, Width, DrawInfo.Vert.FixedBoundary);
                    Elrevia.Vcl.Units.Windows.InvalidateRect(Handle, ref TitleRect, false);
                }
            }
        }

        /// <summary>
        /// Runs the layout immediately only when no lock is held. Otherwise it does nothing, and
        /// the layout happens when the outermost EndLayout runs.
        /// </summary>
        protected internal virtual void LayoutChanged()
        {
            if (AcquireLayoutLock())
            {
                EndLayout();
            }
        }

        /// <summary>
        /// Reacts to the link becoming active or inactive: the editor is hidden on deactivation,
        /// the bookmark list is told, and the layout is redone. The finally block always frees
        /// owned dock-style grids, refreshes the scroll bar and shows the editor on activation when
        /// it is always shown.
        /// </summary>
        protected internal virtual void LinkActive(bool Value)
        {
            int I = default;

            System.ComponentModel.Component Component = default;

            if (!Value)
            {
                base.HideEditor();
            }

            FBookmarks.LinkActive(Value);
            try
            {
                LayoutChanged();
            }
            finally
            {
                // Walks owned components from the end, so freeing one does not shift the indices
                // still to be visited.
                for (I = TComponentHelper.get_ComponentCount(this) - 1; I >= 0; I--)
                {
                    Component = TComponentHelper.get_Components(this, I);
                    if (Component is TCustomDBGrid && ((TCustomDBGrid)Component).DragKind == TDragKind.dkDock)
                    {
                        Elrevia.Delphi.TObjectHelper.Free(Component);
                    }
                }

                UpdateScrollBar();
                if (Value)
                {
                    if ((Options & TDBGridOptions.dgAlwaysShowEditor) != 0)
                    {
                        ShowEditor();
                    }
                }
            }
        }

        /// <summary>
        /// InternalLayout skips the loading phase, so after loading ColCount is preset from the
        /// streamed columns and a full layout is requested.
        /// </summary>
        protected internal  override void Loaded()
        {
            base.Loaded();
            if (FColumns.Count > 0)
            {
                ColCount = FColumns.Count;
            }

            LayoutChanged();
        }

        /// <summary>
        /// Mouse press handling; nothing happens if focus cannot be acquired.
        /// </summary>
        protected internal  override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            TGridCoord Coord = default;

            int OldCol = default, OldRow = default;

            TBookmarkList BookmarkList = default;

            TColumn MasterCol = default;

            if (AcquireFocus())
            {
                // A left double click only raises DblClick; no cell move or selection change
                // follows.
                if ((Shift & TShiftState.ssDouble) != 0 && Button == TMouseButton.mbLeft)
                {
                    DblClick();
                }
                else if (Sizing(X, Y))
                {
                    FDataLink.UpdateData();
                    base.MouseDown(Button, Shift, X, Y);
                }
                else
                {
                    Coord = MouseCoord(X, Y);
                    // Outside every cell, a pending edit is written before the base handling.
                    if (Coord.X < 0 && Coord.Y < 0)
                    {
                        if (FDataLink != null && FDataLink.Editing)
                        {
                            UpdateData();
                        }

                        base.MouseDown(Button, Shift, X, Y);
                    }
                    else if (DragKind == TDragKind.dkDock && Coord.X < FIndicatorOffset && Coord.Y < FTitleOffset && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
                    {
                        BeginDrag(false, -1);
                    }
                    else if (PtInExpandButton(X, Y, ref MasterCol))
                    {
                        MasterCol.Expanded = !MasterCol.Expanded;
                        Elrevia.Vcl.Units.Windows.ReleaseCapture();
                        UpdateDesigner();
                    }
                    else
                    {
                        // When columns can be resized or moved, or at design time, a title click
                        // goes to the base grid for column sizing and moving, after pending edits
                        // are written.
                        if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 || (Options & TDBGridOptions.dgColumnResize) != 0)
                        {
                            if (Coord.Y < FTitleOffset)
                            {
                                FDataLink.UpdateData();
                                base.MouseDown(Button, Shift, X, Y);
                                return;
                            }
                        }

                        if (FDataLink.Active)
                        {
                            // The update lock stays held across the dataset move and column
                            // change. The return inside the try block still reaches EndUpdate in
                            // finally.
                            BeginUpdate();
                            try
                            {
                                FDataLink.UpdateData();
                                base.HideEditor();
                                OldCol = Col;
                                OldRow = Row;
                                // Clicking a data row moves the dataset by the row difference.
                                // Example: current raw row 3 and click on row 6 give MoveBy(3).
                                if (Coord.Y >= FTitleOffset && Coord.Y - Row != 0)
                                {
                                    FDataLink.MoveBy(Coord.Y - Row);
                                }

                                if (Coord.X >= FIndicatorOffset)
                                {
                                    MoveCol(Coord.X, 0);
                                }

                                if (Button == TMouseButton.mbLeft && (Options & TDBGridOptions.dgMultiSelect) != 0 && FDataLink.Active)
                                {
                                    BookmarkList = FBookmarks;
                                    FSelecting = false;
                                    // Ctrl+left click toggles the clicked row in the
                                    // multi-selection; a plain left click replaces it with just
                                    // that row.
                                    if ((Shift & TShiftState.ssCtrl) != 0)
                                    {
                                        BookmarkList.CurrentRowSelected = !BookmarkList.CurrentRowSelected;
                                    }
                                    else
                                    {
                                        BookmarkList.Clear();
                                        BookmarkList.CurrentRowSelected = true;
                                    }
                                }

                                if (Button == TMouseButton.mbLeft)
                                {
                                    // A left click on the already current cell, or any left click
                                    // with dgAlwaysShowEditor, opens the editor.
                                    if (Coord.X == OldCol && Coord.Y == OldRow || (Options & TDBGridOptions.dgAlwaysShowEditor) != 0)
                                    {
                                        ShowEditor();
                                        return;
                                    }
                                }

                                base.InvalidateEditor();
                            }
                            finally
                            {
                                EndUpdate();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The grid state is read before base.MouseUp runs. Sizing releases, and releases inside a
        /// visible editor, raise no click event.
        /// </summary>
        protected internal  override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            TGridState GridState = default;
            TGridCoord Coord = default;

            GridState = FGridState;
            base.MouseUp(Button, Shift, X, Y);
            if (GridState == TGridState.gsColSizing || GridState == TGridState.gsRowSizing)
            {
                return;
            }

            if (InplaceEditor != null && InplaceEditor.Visible())
            {
                if (Elrevia.Vcl.Units.Types.PtInRect(InplaceEditor.BoundsRect, Elrevia.Vcl.Units.Types.Point(X, Y)))
                {
                    return;
                }
            }

            Coord = MouseCoord(X, Y);
            // Left release on a data column at a title row fires TitleClick for that column; on a
            // data row it fires CellClick for the selected column.
            if (Button == TMouseButton.mbLeft && Coord.X >= FIndicatorOffset && Coord.Y >= 0)
            {
                if (Coord.Y < FTitleOffset)
                {
                    TitleClick(Columns[RawToDataColumn(Coord.X)]);
                }
                else
                {
                    CellClick(Columns[SelectedIndex]);
                }
            }
        }

        /// <summary>
        /// The user handler may report the wheel as handled; otherwise an active link moves one
        /// record down and the wheel counts as handled.
        /// </summary>
        protected internal  override bool DoMouseWheelDown(TShiftState Shift, TPoint MousePos)
        {
            bool Result = default;

            Result = false;
            if (OnMouseWheelDown != null)
            {
                OnMouseWheelDown(this, Shift, MousePos, ref Result);
            }

            if (!Result)
            {
                if (FDataLink.Active)
                {
                    FDataLink.MoveBy(1);
                    Result = true;
                }
            }

            return Result;
        }

        /// <summary>
        /// Mirror of DoMouseWheelDown: moves one record up unless the user handler has handled it.
        /// </summary>
        protected internal  override bool DoMouseWheelUp(TShiftState Shift, TPoint MousePos)
        {
            bool Result = default;

            Result = false;
            if (OnMouseWheelUp != null)
            {
                OnMouseWheelUp(this, Shift, MousePos, ref Result);
            }

            if (!Result)
            {
                if (FDataLink.Active)
                {
                    FDataLink.MoveBy(-1);
                    Result = true;
                }
            }

            return Result;
        }

        /// <summary>
        /// On removal of a component: columns drop a freed popup menu, a freed data source unbinds
        /// the grid, and columns bound to a freed field lose that field.
        /// </summary>
        protected internal  override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            TColumn Column = default;

            int I = default;

            bool Invalidate = default;

            base.Notification(AComponent, Operation);
            if (Operation == TOperation.opRemove)
            {
                if (AComponent is TPopupMenu)
                {
                    for (I = 0; I < Columns.Count; I++)
                    {
                        if (Columns[I].PopupMenu == AComponent)
                        {
                            Columns[I].PopupMenu = null;
                        }
                    }
                }
                else if (FDataLink != null)
                {
                    if (AComponent == DataSource)
                    {
                        DataSource = null;
                    }
                    else if (AComponent is TField)
                    {
                        // Field unbinding runs under a layout lock. The layout runs right away
                        // only if something changed and the dataset is neither being destroyed nor
                        // has its controls disabled; otherwise it is deferred, which also releases
                        // the lock.
                        Invalidate = false;
                        BeginLayout();
                        try
                        {
                            for (I = 0; I < Columns.Count; I++)
                            {
                                Column = Columns[I];
                                if (Column.Field == AComponent)
                                {
                                    Column.Field = null;
                                    Invalidate = true;
                                }
                            }
                        }
                        finally
                        {
                            if (Invalidate && FDataLink.DataSet != null && (TComponentHelper.get_ComponentState(FDataLink.DataSet) & TComponentState.csDestroying) == 0 && !FDataLink.DataSet.ControlsDisabled())
                            {
                                EndLayout();
                            }
                            else
                            {
                                DeferLayout();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reacts to the active record moving by Distance records, repainting only what changed
        /// when possible.
        /// </summary>
        protected internal virtual void Scroll(int Distance)
        {
            TRect R = default;

            TRect RSel = default;

            int Temp = default;

            if (HandleAllocated())
            {
                R = BoxRect(0, Row, ColCount - 1, Row);
                // If the active record now lies beyond the rows the grid has, the row count is
                // grown first.
                if (FDataLink.ActiveRecord >= RowCount - FTitleOffset)
                {
                    UpdateRowCount();
                }

                UpdateScrollBar();
                UpdateActive();
                RSel = BoxRect(0, Row, ColCount - 1, Row);
                // The old current row is validated and then invalidated, and the new current row
                // is invalidated too, so both repaint.
                Elrevia.Vcl.Units.Windows.ValidateRect(Handle, ref R);
                Elrevia.Vcl.Units.Windows.InvalidateRect(Handle, ref R, false);
                Elrevia.Vcl.Units.Windows.InvalidateRect(Handle, ref RSel, false);
                if (Distance != 0)
                {
                    base.HideEditor();
                    try
                    {
                        // A jump larger than a screen of rows repaints everything; the finally
                        // below still shows the editor when it is always shown.
                        if (System.Math.Abs(Distance) > VisibleRowCount)
                        {
                            Invalidate();
                            return;
                        }

                        // Pixel scroll amount per record. Example: row height 18 with row lines of
                        // width 1 and Distance 2 scroll by 38 pixels.
                        Temp = DefaultRowHeight;
                        if ((Options & TDBGridOptions.dgRowLines) != 0)
                        {
                            Temp = Temp + GridLineWidth;
                        }

                        if ((Options & TDBGridOptions.dgIndicator) != 0)
                        {
                            R = BoxRect(0, FSelRow, ColCount - 1, FSelRow);
                            Elrevia.Vcl.Units.Windows.InvalidateRect(Handle, ref R, false);
                        }

                        // The scrolled area runs from the first data row down to raw row 1000, so
                        // title rows and rows beyond the buffer stay in place.
                        RSel = BoxRect(0, FTitleOffset, ColCount - 1, 1000);
                        Elrevia.Vcl.Units.Windows.ScrollWindowEx(Handle, 0, -Temp * Distance, ref RSel, ref RSel, IntPtr.Zero, IntPtr.Zero, SW_INVALIDATE);
                        if ((Options & TDBGridOptions.dgIndicator) != 0)
                        {
                            RSel = BoxRect(0, Row, ColCount - 1, Row);
                            Elrevia.Vcl.Units.Windows.InvalidateRect(Handle, ref RSel, false);
                        }
                    }
                    finally
                    {
                        if ((Options & TDBGridOptions.dgAlwaysShowEditor) != 0)
                        {
                            ShowEditor();
                        }
                    }
                }

                if (UpdateLock == 0)
                {
                    Update();
                }
            }
        }

        /// <summary>
        /// Only records the typed text; UpdateData later writes it to the field.
        /// </summary>
        protected internal  override void SetEditText(int ACol, int ARow, [In] string Value)
        {
            FEditText = Value;
        }

        protected internal void ShowEditor()
        {
            base.ShowEditor();
        }

        protected internal bool StoreColumns()
        {
            bool Result = default;

            Result = Columns.State == TDBGridColumnsState.csCustomized;
            return Result;
        }

        /// <summary>
        /// Auto-scroll while dragging moves the dataset vertically, by the same steps as the scroll
        /// bar line commands. Any horizontal direction left over goes to the base grid.
        /// </summary>
        protected internal override void TimedScroll(TGridScrollDirection Direction)
        {
            TGridDataLink Link = default;

            if (FDataLink.Active)
            {
                Link = FDataLink;
                if ((Direction & TGridScrollDirection.sdUp) != 0)
                {
                    FDataLink.MoveBy(-Link.ActiveRecord - 1);
                    Direction &= ~TGridScrollDirection.sdUp;
                }

                if ((Direction & TGridScrollDirection.sdDown) != 0)
                {
                    FDataLink.MoveBy(Link.RecordCount - Link.ActiveRecord);
                    Direction &= ~TGridScrollDirection.sdDown;
                }

                if (Direction != default(TGridScrollDirection))
                {
                    base.TimedScroll(Direction);
                }
            }
        }

        protected internal virtual void TitleClick(TColumn Column)
        {
            if (FOnTitleClick != null)
            {
                FOnTitleClick(Column);
            }
        }

        /// <summary>
        /// Titles repaint on horizontal scroll because merged title rectangles depend on LeftCol
        /// (see CalcTitleRect).
        /// </summary>
        protected internal  override void TopLeftChanged()
        {
            InvalidateTitles();
            base.TopLeftChanged();
        }

        /// <summary>
        /// Shows the dataset position on the vertical scroll bar; nothing happens while the link is
        /// inactive or the handle is missing.
        /// </summary>
        protected internal virtual void UpdateScrollBar()
        {
            TDataSet DataSet = default;

            tagSCROLLINFO SI = default;

            tagSCROLLINFO OldSI = default;

            if (FDataLink.Active)
            {
                if (HandleAllocated())
                {
                    DataSet = FDataLink.DataSet;
                    OldSI.cbSize = (uint)Marshal.SizeOf(typeof(tagSCROLLINFO));
                    OldSI.fMask = SIF_ALL;
                    Elrevia.Vcl.Units.Windows.GetScrollInfo(Handle, SB_VERT, ref OldSI);
                    SI = OldSI;
                    // Sequenced datasets use record numbers. Example: 100 records with 20 visible
                    // rows give range 1 to 119 with page 20. The position follows RecNo in
                    // inactive, browse and edit states, and other states keep the previous
                    // position.
                    if (DataSet.IsSequenced())
                    {
                        SI.nMin = 1;
                        SI.nPage = (uint)VisibleRowCount;
                        SI.nMax = DataSet.RecordCount + (int)SI.nPage - 1;
                        switch (DataSet.State)
                        {
                            case TDataSetState.dsInactive:
                            case TDataSetState.dsBrowse:
                            case TDataSetState.dsEdit:
                                SI.nPos = DataSet.RecNo;
                                break;
                        }
                    }
                    else
                    {
                        SI.nMin = 0;
                        SI.nPage = 0;
                        SI.nMax = 4;
                        if (FDataLink.BOF)
                        {
                            SI.nPos = 0;
                        }
                        else if (FDataLink.Eof)
                        {
                            SI.nPos = 4;
                        }
                        else
                        {
                            SI.nPos = 2;
                        }
                    }

                    // The scroll bar is written only when one of range, page or position differs.
                    if (SI.nMin != OldSI.nMin || SI.nMax != OldSI.nMax || SI.nPage != OldSI.nPage || SI.nPos != OldSI.nPos)
                    {
                        Elrevia.Vcl.Units.Windows.SetScrollInfo(Handle, SB_VERT, ref SI, true);
                    }
                }
            }
        }

        /// <summary>
        /// False whenever the control is not right-to-left; otherwise the field and alignment
        /// decide.
        /// </summary>
        protected internal bool UseRightToLeftAlignmentForField([In] TField AField, TAlignment Alignment)
        {
            bool Result = default;

            Result = false;
            if (IsRightToLeft())
            {
                Result = Elrevia.Vcl.Units.DBCtrls.OkToChangeFieldAlignment(AField, Alignment);
            }

            return Result;
        }

        /// <summary>
        /// For object-view datasets, a drag starting on a title row drags the ancestor column shown
        /// at that row. Origin snaps to its raw index, and Destination starts equal to it.
        /// </summary>
        protected internal override bool BeginColumnDrag(ref int Origin, ref int Destination, [In] TPoint MousePt)
        {
            bool Result = default;

            int MasterIndex = default;

            int Depth = default;

            Result = base.BeginColumnDrag(ref Origin, ref Destination, MousePt);
            if (Result && FDataLink.DataSet != null && FDataLink.DataSet.ObjectView)
            {
                Depth = MouseCoord(MousePt.X, MousePt.Y).Y;
                FDragCol = ColumnAtDepth(Columns[RawToDataColumn(Origin)], Depth);
                if (FDragCol != null)
                {
                    MasterIndex = DataToRawColumn(FDragCol.Index);
                    if (Origin != MasterIndex)
                    {
                        Origin = MasterIndex;
                    }

                    Destination = Origin;
                }
            }

            return Result;
        }

        /// <summary>
        /// Keeps an object-view drag target among FDragCol's siblings under the same parent.
        /// </summary>
        protected internal override bool CheckColumnDrag(ref int Origin, ref int Destination, [In] TPoint MousePt)
        {
            bool Result = default;

            TColumn DestCol = default;

            int I = default;

            int Depth = default;

            Result = base.CheckColumnDrag(ref Origin, ref Destination, MousePt);
            if (Result && FDataLink.DataSet != null && FDataLink.DataSet.ObjectView)
            {
                Depth = FDragCol.Depth();
                if (Destination != Origin)
                {
                    DestCol = ColumnAtDepth(Columns[RawToDataColumn(Destination)], Depth);
                    // A target under another parent is replaced: when dragging left, by the first
                    // column after the parent; when dragging right, by the nearest earlier column
                    // that shares the parent.
                    if (DestCol.ParentColumn != FDragCol.ParentColumn)
                    {
                        if (Destination < Origin)
                        {
                            DestCol = Columns[FDragCol.ParentColumn.Index + 1];
                        }
                        else
                        {
                            I = DestCol.Index;
                            while (DestCol.ParentColumn != FDragCol.ParentColumn)
                            {
                                --I;
                                DestCol = Columns[I];
                            }
                        }
                    }

                    // When moving right, the target becomes the last column of the target's
                    // subtree, so the dragged group lands after the whole group. Example: target
                    // at 4 with descendants at 5 and 6 becomes column 6.
                    if (DestCol.Index > FDragCol.Index)
                    {
                        I = DestCol.Index + 1;
                        while (I < Columns.Count && ColumnAtDepth(Columns[I], Depth) == DestCol)
                        {
                            ++I;
                        }

                        DestCol = Columns[I - 1];
                    }

                    Destination = DataToRawColumn(DestCol.Index);
                }
            }

            return Result;
        }

        /// <summary>
        /// Clears the drag column whatever the base result.
        /// </summary>
        protected internal override bool EndColumnDrag(ref int Origin, ref int Destination, [In] TPoint MousePt)
        {
            bool Result = default;

            Result = base.EndColumnDrag(ref Origin, ref Destination, MousePt);
            FDragCol = null;
            return Result;
        }

        /// <summary>
        /// After default handling, a right button release over a data column on any row opens that
        /// column's popup menu at the click's screen point, if the menu has AutoPopup. Result is
        /// set to 1 on the message wrapper.
        /// </summary>
        public override void DefaultHandler(ref object Msg)
        {
            TMessage LMessage = default;

            TWMMouse MouseMsg = default;

            TPopupMenu Popup = default;

            TGridCoord Coord = default;

            TPoint Pos = default;

            base.DefaultHandler(ref Msg);
            LMessage = Elrevia.Vcl.Units.Messages.UnwrapMessage(Msg);
            if (LMessage.Msg == WM_RBUTTONUP)
            {
                MouseMsg = new TWMMouse(LMessage);
                Coord = MouseCoord((int)MouseMsg.XPos, (int)MouseMsg.YPos);
                if (Coord.X >= FIndicatorOffset && Coord.Y >= 0)
                {
                    Popup = Columns[RawToDataColumn(Coord.X)].PopupMenu;
                    if (Popup != null && Popup.AutoPopup)
                    {
                        SendCancelMode(null);
                        Popup.PopupComponent = this;
                        Pos = ClientToScreen(new TPoint(){ X = MouseMsg.Pos.X, Y = MouseMsg.Pos.Y});
                        Popup.Popup(Pos.X, Pos.Y);
                        MouseMsg.Result = (IntPtr)1;
                    }
                }
            }
        }

        /// <summary>
        /// Plain text renderer for OnDrawDataCell handlers: the field's alignment and display text,
        /// or empty left-aligned text for a null field.
        /// </summary>
        public void DefaultDrawDataCell([In] TRect Rect, TField Field, TGridDrawState State)
        {
            TAlignment Alignment = default;

            string S = default;

            Alignment = TAlignment.taLeftJustify;
            S = "";
            if (Field != null)
            {
                Alignment = Field.Alignment;
                S = Field.DisplayText;
            }

            Elrevia.Vcl.Units.DBGrids.WriteText(Canvas, Rect, 2, 2, S, Alignment, UseRightToLeftAlignmentForField(Field, Alignment));
        }

        /// <summary>
        /// Plain text renderer for OnDrawColumnCell handlers; it uses the column's alignment
        /// instead of the field's.
        /// </summary>
        public void DefaultDrawColumnCell([In] TRect Rect, int DataCol, TColumn Column, TGridDrawState State)
        {
            string S = default;

            S = "";
            if (Column.Field != null)
            {
                S = Column.Field.DisplayText;
            }

            Elrevia.Vcl.Units.DBGrids.WriteText(Canvas, Rect, 2, 2, S, Column.Alignment, UseRightToLeftAlignmentForField(Column.Field, Column.Alignment));
        }

        /// <summary>
        /// Shows a dataset-type field's nested dataset in a floating grid and returns at once for
        /// any other field. X or Y equal to int.MinValue means the current cell's bottom-right
        /// corner on screen.
        /// </summary>
        public virtual void ShowPopupEditor(TColumn Column, [DefaultParameterValue(-2147483648)] int X, [DefaultParameterValue(-2147483648)] int Y)
        {
            TDataSource DataSource = default;

            TCustomDBGrid Grid = default;

            TRect BoundsRect = default;

            TPoint BoxPos = default;

            TControl Control = default;

            int I = default;

            if (Column.Field == null || (!(Column.Field is TDataSetField)))
            {
                return;
            }

            // An owned grid already showing the same nested dataset is brought forward and focused
            // instead of creating another.
            for (I = 0; I < TComponentHelper.get_ComponentCount(this); I++)
            {
                if (TComponentHelper.get_Components(this, I) is TCustomDBGrid)
                {
                    Grid = TComponentHelper.get_Components(this, I) as TCustomDBGrid;
                    if (Grid.DataSource != null && Grid.DataSource.DataSet == ((TDataSetField)Column.Field).NestedDataSet && Grid.CanFocus())
                    {
                        ((TWinControl)Grid.Parent).Show();
                        Grid.SetFocus();
                        return;
                    }
                }
            }

            // The new grid has this grid's runtime type and gets this grid as constructor
            // argument. Its data source is created with the new grid as constructor argument.
            Grid = (TCustomDBGrid)Activator.CreateInstance(GetType(), new object[] { this });
            try
            {
                DataSource = new TDataSource(Grid);
                DataSource.DataSet = ((TDataSetField)Column.Field).NestedDataSet;
                // The nested dataset is put into browse mode before it is bound.
                DataSource.DataSet.CheckBrowseMode();
                Grid.DataSource = DataSource;
                Grid.Columns.State = Columns.State;
                Grid.Columns[0].Expanded = true;
                Grid.Visible = false;
                Grid.FloatingDockSiteClass = (TWinControl.MetaTWinControl)TCustomDockForm.MetaTCustomDockForm.Instance;
                BoxPos = ClientToScreen(CellRect(Col, Row).BottomRight);
                if (X > int.MinValue)
                {
                    BoundsRect.Left = X;
                }
                else
                {
                    BoundsRect.Left = BoxPos.X;
                }

                if (Y > int.MinValue)
                {
                    BoundsRect.Top = Y;
                }
                else
                {
                    BoundsRect.Top = BoxPos.Y;
                }

                BoundsRect.Right = BoundsRect.Left + Width;
                BoundsRect.Bottom = BoundsRect.Top + Height;
                Grid.ManualFloat(BoundsRect);
                ((TWinControl)Grid.Parent).BiDiMode = BiDiMode;
                // Width fits the columns when their right edge is positive and under half the
                // screen width; otherwise it is a quarter of the screen. Height is always a
                // quarter of the screen.
                I = Grid.CellRect(Grid.ColCount - 1, 0).Right;
                if (I > 0 && I < Elrevia.Vcl.Units.Forms.Screen.Width / 2)
                {
                    ((TWinControl)Grid.Parent).ClientWidth = I;
                }
                else
                {
                    ((TWinControl)Grid.Parent).Width = Elrevia.Vcl.Units.Forms.Screen.Width / 4;
                }

                ((TWinControl)Grid.Parent).Height = Elrevia.Vcl.Units.Forms.Screen.Height / 4;
                Grid.Align = TAlign.alClient;
                // Dock style lets the grid float; LinkActive frees such owned grids when the
                // link's state changes.
                Grid.DragKind = TDragKind.dkDock;
                Grid.Color = Color;
                Grid.Ctl3D = Ctl3D;
                Grid.Cursor = Cursor;
                Grid.Enabled = Enabled;
                Grid.FixedColor = FixedColor;
                Grid.Font = Font;
                Grid.HelpContext = HelpContext;
                Grid.ImeMode = ImeMode;
                Grid.ImeName = ImeName;
                Grid.Options = Options;
                Control = this;
                // Takes the popup menu of the nearest control, this grid or an ancestor, that has
                // one.
                while (Control != null && ((IControl)Control).GetPopupMenu() == null)
                {
                    Control = Control.Parent;
                }

                if (Control != null)
                {
                    Grid.PopupMenu = ((IControl)Control).GetPopupMenu();
                }

                Grid.TitleFont = TitleFont;
                Grid.Visible = true;
                ((TWinControl)Grid.Parent).Show();
            }
            catch (System.Exception)
            {
                Grid.Free();
                throw;
            }
        }

        /// <summary>
        /// Actions are delegated to the data link; without one nothing is handled.
        /// </summary>
        public override bool ExecuteAction(TBasicAction Action)
        {
            bool Result = default;

            Result = DataLink != null && DataLink.ExecuteAction(Action);
            return Result;
        }

        public override bool UpdateAction(TBasicAction Action)
        {
            bool Result = default;

            Result = DataLink != null && DataLink.UpdateAction(Action);
            return Result;
        }

        /// <summary>
        /// True when the link maps FieldIndex to a non-negative index.
        /// </summary>
        public bool ValidFieldIndex(int FieldIndex)
        {
            bool Result = default;

            Result = DataLink.GetMappedIndex(FieldIndex) >= 0;
            return Result;
        }

        /// <summary>
        /// True only with dgMultiSelect on, an active link and the current record's bookmark in the
        /// list; DrawCell points the active record at the painted row before calling this.
        /// </summary>
        private static bool RowIsMultiSelected([In] TCustomDBGrid Self)
        {
            bool result = default;

            int R = 0;

            if (!((TDBGridOptions.dgMultiSelect & Self.Options) == 0 || !Self.DataLink.Active || (!Self.FBookmarks.Find(Self.DataLink.DataSource.DataSet.Bookmark, ref R))))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Draws one title row piece of a column at raw row ARow, merged across its master's
        /// columns by CalcTitleRect. Font and colour come from the master's title.
        /// </summary>
        private static void DrawTitleCell([In] TCustomDBGrid Self, TRect ARect, byte FrameOffs, int ACol, int ARow, TColumn Column, ref TGridDrawState AState)
        {
            TColumnTitle Title = default;

            TColumn TempCol = default;

            int SaveIndex = default, IndWidth = default;

            bool RightToLeft = default;

            TRect Rect = default;

            TRect VRect = default;

            TRect ERect = default;

            Rect = Self.CalcTitleRect(Column, ARow, ref TempCol);
            if (TempCol == null)
            {
                Self.Canvas.FillRect(ARect);
            }
            else
            {
                Self.Canvas.Font = TempCol.Title.Font;
                Self.Canvas.Brush.Color = TempCol.Title.Color;
                if ((Self.Options & (TDBGridOptions.dgColLines | TDBGridOptions.dgRowLines)) == (TDBGridOptions.dgColLines | TDBGridOptions.dgRowLines))
                {
                    Elrevia.Vcl.Units.Windows.InflateRect(ref Rect, -1, -1);
                }

                VRect = Rect;
                IndWidth = Elrevia.Vcl.Units.Windows.GetSystemMetrics(SM_CXHSCROLL);
                // Expandable titles wider than one scroll-arrow width keep that width at the right
                // for the button. Example: with a 100-pixel title and an arrow metric of 17, text
                // gets 83 pixels.
                if (VRect.Right - VRect.Left > IndWidth && TempCol.Expandable)
                {
                    VRect.Right = VRect.Right - IndWidth;
                    ERect = Rect;
                    ERect.Left = VRect.Right;
                    // The clip region used for the arrow is saved and restored, so it does not
                    // clip later drawing on the canvas.
                    SaveIndex = Elrevia.Vcl.Units.Windows.SaveDC(Self.Canvas.Handle);
                    try
                    {
                        Self.Canvas.FillRect(ERect);
                        Elrevia.Vcl.Units.Windows.InflateRect(ref ERect, -1, -1);
                        Elrevia.Vcl.Units.Windows.IntersectClipRect(Self.Canvas.Handle, ERect.Left, ERect.Top, ERect.Right, ERect.Bottom);
                        Elrevia.Vcl.Units.Windows.InflateRect(ref ERect, 1, 1);
                        RightToLeft = Self.Canvas.CanvasOrientation == TCanvasOrientation.coRightToLeft;
                        if (RightToLeft)
                        {
                            ERect.Right = ERect.Right + (Elrevia.Vcl.Units.Windows.GetSystemMetrics(SM_CXHSCROLL) + 4);
                        }

                        // The arrow glyph comes from ScrollArrows, indexed by right-to-left
                        // orientation and by whether the column is expanded.
                        Elrevia.Vcl.Units.Windows.DrawFrameControl(Self.Canvas.Handle, ref ERect, DFC_SCROLL, (uint)(ScrollArrows[RightToLeft ? 1 : 0, TempCol.Expanded ? 1 : 0] | DFCS_FLAT));
                    }
                    finally
                    {
                        Elrevia.Vcl.Units.Windows.RestoreDC(Self.Canvas.Handle, SaveIndex);
                    }
                }

                Title = TempCol.Title;
                Elrevia.Vcl.Units.DBGrids.WriteText(Self.Canvas, VRect, FrameOffs, FrameOffs, Title.Caption, Title.Alignment, Self.IsRightToLeft());
                if ((Self.Options & (TDBGridOptions.dgColLines | TDBGridOptions.dgRowLines)) == (TDBGridOptions.dgColLines | TDBGridOptions.dgRowLines))
                {
                    Elrevia.Vcl.Units.Windows.InflateRect(ref Rect, 1, 1);
                    Elrevia.Vcl.Units.Windows.DrawEdge(Self.Canvas.Handle, ref Rect, 4, 12);
                    Elrevia.Vcl.Units.Windows.DrawEdge(Self.Canvas.Handle, ref Rect, 4, 3);
                }

                // Clearing gdFixed in the caller's state stops DrawCell from drawing the fixed
                // edge a second time.
                AState &= ~TGridDrawState.gdFixed;
            }
        }

        /// <summary>
        /// Does nothing unless dgMultiSelect is on; it also ends any Shift-selection in progress.
        /// </summary>
        private static void ClearSelection([In] TCustomDBGrid Self)
        {
            if ((TDBGridOptions.dgMultiSelect & Self.Options) != 0)
            {
                Self.FBookmarks.Clear();
                Self.FSelecting = false;
            }
        }

        /// <summary>
        /// Moves the cursor one record in Direction (1 or -1), updating the multi-selection; the
        /// update lock keeps intermediate repaints out.
        /// </summary>
        private static void DoSelection([In] TCustomDBGrid Self, TShiftState Shift, bool Select, int Direction)
        {
            bool SelectionModified = default;

            TBookmarkList BookmarkList = default;

            SelectionModified = false;
            Self.BeginUpdate();
            try
            {
                if ((TDBGridOptions.dgMultiSelect & Self.Options) != 0 && Self.FDataLink.Active)
                {
                    if (Select && (Shift & TShiftState.ssShift) != 0)
                    {
                        // The first Shift step anchors at the current row and selects it, and the
                        // row moved to is selected as well.
                        if (!(Self.FSelecting))
                        {
                            Self.FSelectionAnchor = Self.FBookmarks.CurrentRow();
                            Self.FBookmarks.CurrentRowSelected = true;
                            Self.FSelecting = true;
                            SelectionModified = true;
                        }
                        else
                        {
                            BookmarkList = Self.FBookmarks;
                            // Later steps shrink the selection when moving back toward the anchor.
                            // Example: anchor row 5, extended to row 8, then Up: Compare gives 1 =
                            // -(-1), so row 8 is deselected before the move to 7.
                            SelectionModified = !(BookmarkList.Compare(BookmarkList.CurrentRow(), Self.FSelectionAnchor) == -Direction);
                            if (!SelectionModified)
                            {
                                BookmarkList.CurrentRowSelected = false;
                            }
                        }
                    }
                    else
                    {
                        // Moving without Shift, or with select off, drops the multi-selection.
                        ClearSelection(Self);
                    }
                }

                Self.FDataLink.MoveBy(Direction);
                if (SelectionModified)
                {
                    Self.FBookmarks.CurrentRowSelected = true;
                }
            }
            finally
            {
                Self.EndUpdate();
            }
        }

        /// <summary>
        /// Down-arrow step. An inserted record nobody has modified is cancelled rather than
        /// skipped, and at EOF the grid stays on it. After the step, reaching EOF with editing
        /// allowed appends a new record.
        /// </summary>
        private static void NextRow([In] TCustomDBGrid Self, TShiftState Shift, bool Select)
        {
            TDataSet DataSet = default;

            DataSet = Self.FDataLink.DataSet;
            if (DataSet.State == TDataSetState.dsInsert && (!DataSet.Modified) && (!Self.FDataLink.FModified))
            {
                if (Self.FDataLink.Eof)
                {
                    return;
                }

                DataSet.Cancel();
            }
            else
            {
                DoSelection(Self, Shift, Select, 1);
            }

            if (Self.FDataLink.Eof && DataSet.CanModify && (!Self.ReadOnly) && (Self.Options & TDBGridOptions.dgEditing) != 0)
            {
                DataSet.Append();
            }
        }

        /// <summary>
        /// Up-arrow step. An unmodified inserted record at EOF is cancelled instead of moving;
        /// otherwise the cursor moves up with selection handling.
        /// </summary>
        private static void PriorRow([In] TCustomDBGrid Self, TShiftState Shift, bool Select)
        {
            TDataSet DataSet = default;

            DataSet = Self.FDataLink.DataSet;
            if (DataSet.State == TDataSetState.dsInsert && (!DataSet.Modified) && (Self.FDataLink.Eof) && (!Self.FDataLink.FModified))
            {
                DataSet.Cancel();
            }
            else
            {
                DoSelection(Self, Shift, Select, -1);
            }
        }

        /// <summary>
        /// Walks to the next or previous tab-stop column, wrapping to the next or previous row at
        /// the edges. It stops on the first tab stop found or when it is back at the starting
        /// column. Example: ColCount 4 with the indicator on, at column 3 going forward, gives
        /// NextRow and column 1.
        /// </summary>
        private static void Tab([In] TCustomDBGrid Self, TShiftState Shift, bool GoForward)
        {
            int NextCol = default, StartingCol = default;

            NextCol = Self.Col;
            StartingCol = NextCol;
            Self.BeginUpdate();
            try
            {
                while (true)
                {
                    if (GoForward)
                    {
                        ++NextCol;
                    }
                    else
                    {
                        --NextCol;
                    }

                    if (NextCol >= Self.ColCount)
                    {
                        NextRow(Self, Shift, false);
                        NextCol = Self.FIndicatorOffset;
                    }
                    else if (NextCol < Self.FIndicatorOffset)
                    {
                        PriorRow(Self, Shift, false);
                        NextCol = Self.ColCount - 1;
                    }

                    if (NextCol == StartingCol)
                    {
                        break;
                    }

                    if (Self.get_TabStops(NextCol))
                    {
                        Self.MoveCol(NextCol, 0);
                        break;
                    }
                }
            }
            finally
            {
                Self.EndUpdate();
            }
        }

        /// <summary>
        /// Picks the multi-record text when more than one bookmark is selected. Without
        /// dgConfirmDelete it returns true without asking; only a Cancel answer stops the delete.
        /// </summary>
        private static bool DeletePrompt([In] TCustomDBGrid Self)
        {
            bool result = default;

            string S = default;

            if (Self.FBookmarks.Count > 1)
            {
                S = Elrevia.Vcl.Units.DBConsts.SDeleteMultipleRecordsQuestion;
            }
            else
            {
                S = Elrevia.Vcl.Units.DBConsts.SDeleteRecordQuestion;
            }

            if ((TDBGridOptions.dgConfirmDelete & Self.Options) != 0 && Elrevia.Vcl.Units.Dialogs.MessageDlg(S, TMsgDlgType.mtConfirmation, Elrevia.Vcl.Units.Dialogs.mbOKCancel, 0) == Elrevia.Vcl.Units.Controls.mrCancel)
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Frees unstored columns only when an unstored column comes before a stored one. When it
        /// does, every unstored column is freed, going from the end so the indices still to be
        /// visited stay valid.
        /// </summary>
        private static void FreeUnstoredColumns([In] TCustomDBGrid Self)
        {
            TColumn Column = default;

            int I = default, J = default;

            bool FoundUnstored = default;

            FoundUnstored = false;
            for (I = 0; I < Self.FColumns.Count; I++)
            {
                if (!Self.FColumns[I].IsStored)
                {
                    FoundUnstored = true;
                }
                else if (FoundUnstored)
                {
                    for (J = Self.FColumns.Count - 1; J >= 0; J--)
                    {
                        Column = Self.FColumns[J];
                        if (!Column.IsStored)
                        {
                            Column.Free();
                        }
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Sets the default row height and the title row heights from font metrics, using a screen
        /// device context while the grid has no window handle.
        /// </summary>
        private static void MeasureTitleHeights([In] TCustomDBGrid Self)
        {
            int I = default, Y = default, Z = default, H = default, MinH = default;

            IntPtr DC = default;

            bool NeedDC = default;

            int[] Heights = default;

            Heights = null;
            NeedDC = !Self.HandleAllocated();
            if (NeedDC)
            {
                Self.Canvas.Handle = Elrevia.Vcl.Units.Windows.GetDC(IntPtr.Zero);
            }

            try
            {
                Self.Canvas.Font = Self.Font;
                H = Self.Canvas.TextHeight("Wg") + 3;
                if ((Self.Options & TDBGridOptions.dgRowLines) != 0)
                {
                    H = H + Self.GridLineWidth;
                }

                Self.DefaultRowHeight = H;
                MinH = Elrevia.Vcl.Units.Windows.GetSystemMetrics(SM_CYHSCROLL);
                if ((Self.Options & TDBGridOptions.dgTitles) != 0)
                {
                    // One slot per title depth. Each gets the tallest title text plus 4 among
                    // columns at that depth, and expandable columns need at least the scroll bar
                    // height.
                    Heights = new int[Self.FTitleOffset + 1];

                    for (I = 0; I < Self.FColumns.Count; I++)
                    {
                        Self.Canvas.Font = Self.FColumns[I].Title.Font;
                        Y = Self.FColumns[I].Depth();
                        if (Y <= Heights.Length - 1)
                        {
                            Z = Self.Canvas.TextHeight("Wg") + 4;
                            if (Self.FColumns[I].Expandable && MinH > Z)
                            {
                                Z = MinH;
                            }

                            Heights[Y] = System.Math.Max(Z, Heights[Y]);
                        }
                    }

                    // With no column at depth 0, the first title row is sized from the grid's
                    // title font.
                    if (Heights[0] == 0)
                    {
                        Self.Canvas.Font = Self.FTitleFont;
                        Heights[0] = Self.Canvas.TextHeight("Wg") + 4;
                    }

                    // Only rows 0 to FTitleOffset-1 are set; the extra last slot of Heights is
                    // never applied.
                    for (I = 0; I < Heights.Length - 1; I++)
                    {
                        Self.set_RowHeights(I, Heights[I]);
                    }
                }
            }
            finally
            {
                // The borrowed screen context is detached from the canvas before release, so the
                // canvas holds no stale handle.
                if (NeedDC)
                {
                    DC = Self.Canvas.Handle;
                    Self.Canvas.Handle = IntPtr.Zero;
                    Elrevia.Vcl.Units.Windows.ReleaseDC(IntPtr.Zero, DC);
                }
            }
        }
    }
}
