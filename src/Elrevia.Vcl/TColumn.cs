/*
 * Defines one column of a data-aware grid. It holds per-column display settings such as color,
 * width, font, IME, alignment, read-only, pick list and title, and binds the column to a dataset
 * field. Each overridable setting is read through a getter that checks a bit in FAssignedValues.
 * If the bit is clear, the getter falls back to a Default* method, which takes the value from the
 * owning grid or the bound field. The Is*Stored methods report a value only when it was explicitly
 * assigned and differs from that default. Columns for structured fields form parent/child chains,
 * found by scanning earlier columns for the parent field. Those chains drive visibility,
 * expansion, depth and block moves in SetIndex.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
namespace Elrevia.Vcl
{
    [TUnitNameAttribute("Elrevia.Vcl.DBGrids")]
    public partial class TColumn : TCollectionItem
    {
        public override void Destroy()
        {
            // A second call does nothing, because Disposed_ is set only after base.Destroy has
            // run.
            if ( !Disposed_ )
            {
                // FreeAndNil takes an object by reference, so each owned member is routed through
                // an object temporary and the nulled result is cast back into the typed field.
                object tempFTitle = FTitle;
                Units.SysUtils.FreeAndNil(ref tempFTitle);
                FTitle = tempFTitle as global::Elrevia.Vcl.TColumnTitle;
                object tempFFont = FFont;
                Units.SysUtils.FreeAndNil(ref tempFFont);
                FFont = tempFFont as global::Elrevia.Vcl.TFont;
                object tempFPickList = FPickList;
                Units.SysUtils.FreeAndNil(ref tempFPickList);
                FPickList = tempFPickList as global::Elrevia.Vcl.TStrings;
                base.Destroy();
                Disposed_ = true;
            }
        }

        
        public override void Assign(System.MarshalByRefObject Source)
        {
            if ( Source is TColumn )
            {
                // The update bracket batches the many property writes below into a single
                // collection update; the finally block ensures EndUpdate runs even if a setter
                // throws.
                if ( Collection != null )
                {
                    Collection.BeginUpdate();
                }
                try
                {
                    // Clearing to defaults first means that only values the source explicitly
                    // assigned get copied as overrides; everything else keeps following this
                    // column's own grid.
                    RestoreDefaults();
                    // FieldName is set before the conditional properties, so the field binding
                    // that feeds DefaultAlignment and DefaultReadOnly is already in place.
                    FieldName = (Source as TColumn).FieldName;
                    if ( ( (Source as TColumn).AssignedValues & TColumnValues.cvColor ) != 0 )
                    {
                        Color = (Source as TColumn).Color;
                    }
                    if ( ( (Source as TColumn).AssignedValues & TColumnValues.cvWidth ) != 0 )
                    {
                        Width = (Source as TColumn).Width;
                    }
                    if ( ( (Source as TColumn).AssignedValues & TColumnValues.cvFont ) != 0 )
                    {
                        Font = (Source as TColumn).Font;
                    }
                    if ( ( (Source as TColumn).AssignedValues & TColumnValues.cvImeMode ) != 0 )
                    {
                        ImeMode = (Source as TColumn).ImeMode;
                    }
                    if ( ( (Source as TColumn).AssignedValues & TColumnValues.cvImeName ) != 0 )
                    {
                        ImeName = (Source as TColumn).ImeName;
                    }
                    if ( ( (Source as TColumn).AssignedValues & TColumnValues.cvAlignment ) != 0 )
                    {
                        Alignment = (Source as TColumn).Alignment;
                    }
                    if ( ( (Source as TColumn).AssignedValues & TColumnValues.cvReadOnly ) != 0 )
                    {
                        ReadOnly = (Source as TColumn).ReadOnly;
                    }
                    Title = (Source as TColumn).Title;
                    DropDownRows = (Source as TColumn).DropDownRows;
                    ButtonStyle = (Source as TColumn).ButtonStyle;
                    PickList = (Source as TColumn).PickList;
                    PopupMenu = (Source as TColumn).PopupMenu;
                    // Visibility and expansion are copied straight into the fields, bypassing
                    // SetVisible and SetExpanded and the change notifications and column moves
                    // those setters perform.
                    FVisible = (Source as TColumn).FVisible;
                    FExpanded = (Source as TColumn).FExpanded;
                }
                finally
                {
                    if ( Collection != null )
                    {
                        Collection.EndUpdate();
                    }
                }
            }
            else
            {
                // A source of any other type is left to the base class.
                base.Assign(Source);
            }
        }

        public TAlignment DefaultAlignment()
        {
            TAlignment result;
            // This reads the Field property, which may bind the field lazily through GetField;
            // FField is read only after that binding has run.
            if ( Field != null )
            {
                result = FField.Alignment;
            }
            else
            {
                result = TAlignment.taLeftJustify;
            }
            return result;
        }

        public TColor DefaultColor()
        {
            TCustomDBGrid grid = GetGrid();
            TColor result;
            if ( grid != null )
            {
                result = grid.Color;
            }
            else
            {
                result = TColor.clWindow;
            }
            return result;
        }

        /// <summary>
        /// Without a grid this returns the column's own FFont, so GetFont's handle comparison then
        /// matches and no copy is made.
        /// </summary>
        public TFont DefaultFont()
        {
            TCustomDBGrid grid = GetGrid();
            TFont result;
            if ( grid != null )
            {
                result = grid.Font;
            }
            else
            {
                result = FFont;
            }
            return result;
        }

        public TImeMode DefaultImeMode()
        {
            TCustomDBGrid grid = GetGrid();
            TImeMode result;
            if ( grid != null )
            {
                result = grid.ImeMode;
            }
            else
            {
                result = FImeMode;
            }
            return result;
        }

        [return: TImeName()]
        public string DefaultImeName()
        {
            TCustomDBGrid grid = GetGrid();
            string result;
            if ( grid != null )
            {
                result = grid.ImeName;
            }
            else
            {
                result = FImeName;
            }
            return result;
        }

        /// <summary>
        /// True when either the grid is read-only or the bound field is read-only; false when there
        /// is neither a grid nor a field.
        /// </summary>
        public bool DefaultReadOnly()
        {
            TCustomDBGrid grid = GetGrid();
            bool result;
            if ( ( grid != null && grid.ReadOnly == true) || ( Field != null && FField.ReadOnly ) )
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
        /// Returns 64 when the column has no grid, and the grid's DefaultColWidth when no field is
        /// bound. Otherwise it measures the field's display width in digit-zero widths plus 4
        /// pixels of padding. For example, DisplayWidth 10, a "0" width of 7 and overhang 0 give
        /// 10*7+0+4 = 74. When the grid shows titles, the title caption width plus 4 is used
        /// instead if it is larger.
        /// </summary>
        public int DefaultWidth()
        {
            TCustomDBGrid grid;
            int result;
            if ( GetGrid() == null )
            {
                result = 64;
            }
            else
            {
                grid = GetGrid();
                if ( Field != null )
                {
                    bool noHandle = grid.HandleAllocated() == false;
                    // Text cannot be measured without a device context, so a grid with no window
                    // handle borrows the screen DC for the measurement.
                    if ( noHandle )
                    {
                        grid.Canvas.Handle = Units.Windows.GetDC(IntPtr.Zero);
                    }
                    try
                    {
                        grid.Canvas.Font = Font;
                        tagTEXTMETRIC metrics;
                        Units.Windows.GetTextMetrics(grid.Canvas.Handle, out metrics);
                        result = Field.DisplayWidth * ( grid.Canvas.TextWidth("0") - metrics.tmOverhang ) + metrics.tmOverhang + 4;
                        if ( ( grid.Options & TDBGridOptions.dgTitles ) != 0 )
                        {
                            grid.Canvas.Font = Title.Font;
                            int titleWidth = grid.Canvas.TextWidth(Title.Caption) + 4;
                            if ( result < titleWidth )
                            {
                                result = titleWidth;
                            }
                        }
                    }
                    finally
                    {
                        // The borrowed DC is detached from the canvas before being released, so
                        // the canvas keeps no handle that is no longer valid.
                        if ( noHandle )
                        {
                            IntPtr dc = grid.Canvas.Handle;
                            grid.Canvas.Handle = IntPtr.Zero;
                            Units.Windows.ReleaseDC(IntPtr.Zero, dc);
                        }
                    }
                }
                else
                {
                    result = grid.DefaultColWidth;
                }
            }
            return result;
        }

        /// <summary>
        /// Counts ancestors recursively through ParentColumn: a top-level column is 0 and a child
        /// of a top-level column is 1.
        /// </summary>
        public int Depth()
        {
            TColumn parent;
            int result = 0;
            parent = ParentColumn;
            if ( parent != null )
            {
                result = parent.Depth() + 1;
            }
            return result;
        }

        public virtual void RestoreDefaults()
        {
            // The font flag is captured before FAssignedValues is cleared, so Changed can notify
            // all items when a custom font is being dropped.
            bool fontAssigned = ( FAssignedValues & TColumnValues.cvFont ) != 0;
            FTitle.RestoreDefaults();
            FAssignedValues = 0;
            // This must follow the clearing of FAssignedValues: RefreshDefaultFont copies the
            // default font only while cvFont is unset.
            RefreshDefaultFont();
            // Freeing the list and nulling the field means the next PickList read creates a fresh
            // empty list.
            FPickList.Free();
            FPickList = null;
            ButtonStyle = TColumnButtonStyle.cbsAuto;
            Changed(fontAssigned);
        }

        [Browsable(false)]
        public TCustomDBGrid Grid
        {
            get
            {
                TCustomDBGrid result;
                result = GetGrid();
                return result;
            }
        }

        [Browsable(false)]
        public TColumnValues AssignedValues
        {
            get
            {
                TColumnValues result;
                result = FAssignedValues;
                return result;
            }
        }

        [Browsable(false)]
        public bool Expandable
        {
            get
            {
                bool result;
                result = GetExpandable();
                return result;
            }
        }

        [Browsable(false)]
        public TField Field
        {
            get
            {
                TField result;
                result = GetField();
                return result;
            }
            
            set
            {
                SetField(value);
            }
        }

        [Browsable(false)]
        public TColumn ParentColumn
        {
            get
            {
                TColumn result;
                result = GetParentColumn();
                return result;
            }
        }

        [Browsable(false)]
        public bool Showing
        {
            get
            {
                bool result;
                result = GetShowing();
                return result;
            }
        }

        [Browsable(true)]
        public TAlignment Alignment
        {
            get
            {
                TAlignment result;
                result = GetAlignment();
                return result;
            }
            
            set
            {
                SetAlignment(value);
            }
        }

        /// <summary>
        /// Reports IsAlignmentStored; the sibling stored_* methods below follow the same pattern
        /// for their properties.
        /// </summary>
        public bool stored_Alignment()
        {
            bool result = IsAlignmentStored();
            return result;
        }

        [DefaultValueAttribute((short) 0)]
        [Browsable(true)]
        public TColumnButtonStyle ButtonStyle
        {
            get
            {
                TColumnButtonStyle result;
                result = FButtonStyle;
                return result;
            }
            
            set
            {
                SetButtonStyle(value);
            }
        }

        [Browsable(true)]
        public TColor Color
        {
            get
            {
                TColor result;
                result = GetColor();
                return result;
            }
            
            set
            {
                SetColor(value);
            }
        }

        public bool stored_Color()
        {
            bool result = IsColorStored();
            return result;
        }

        [DefaultValueAttribute(7)]
        [Browsable(true)]
        public uint DropDownRows
        {
            get
            {
                uint result;
                result = FDropDownRows;
                return result;
            }
            
            // The setter stores the value directly and raises no change notification.
            set
            {
                FDropDownRows = value;
            }
        }

        [DefaultValueAttribute((short) -1)]
        [Browsable(true)]
        public bool Expanded
        {
            get
            {
                bool result;
                result = GetExpanded();
                return result;
            }
            
            set
            {
                SetExpanded(value);
            }
        }

        [Browsable(true)]
        public string FieldName
        {
            get
            {
                string result;
                result = FFieldName;
                return result;
            }
            [param: InAttribute()]
            set
            {
                SetFieldName(value);
            }
        }

        [Browsable(true)]
        public TFont Font
        {
            get
            {
                TFont result;
                result = GetFont();
                return result;
            }
            
            set
            {
                SetFont(value);
            }
        }

        public bool stored_Font()
        {
            bool result = IsFontStored();
            return result;
        }

        [Browsable(true)]
        public TImeMode ImeMode
        {
            get
            {
                TImeMode result;
                result = GetImeMode();
                return result;
            }
            
            set
            {
                SetImeMode(value);
            }
        }

        public bool stored_ImeMode()
        {
            bool result = IsImeModeStored();
            return result;
        }

        [Browsable(true)]
        public string ImeName
        {
            [return: TImeName()]
            get
            {
                string result;
                result = GetImeName();
                return result;
            }
            
            [param: TImeName()]
            set
            {
                SetImeName(value);
            }
        }

        public bool stored_ImeName()
        {
            bool result = IsImeNameStored();
            return result;
        }

        [Browsable(true)]
        public TStrings PickList
        {
            get
            {
                TStrings result;
                result = GetPickList();
                return result;
            }
            
            set
            {
                SetPickList(value);
            }
        }

        [Browsable(true)]
        public TPopupMenu PopupMenu
        {
            get
            {
                TPopupMenu result;
                result = FPopupMenu;
                return result;
            }
            
            set
            {
                SetPopupMenu(value);
            }
        }

        [Browsable(true)]
        public bool ReadOnly
        {
            get
            {
                bool result;
                result = GetReadOnly();
                return result;
            }
            
            set
            {
                SetReadOnly(value);
            }
        }

        public bool stored_ReadOnly()
        {
            bool result = IsReadOnlyStored();
            return result;
        }

        [Browsable(true)]
        public TColumnTitle Title
        {
            get
            {
                TColumnTitle result;
                result = FTitle;
                return result;
            }
            
            set
            {
                SetTitle(value);
            }
        }

        [Browsable(true)]
        public bool Visible
        {
            get
            {
                bool result;
                result = GetVisible();
                return result;
            }
            
            set
            {
                SetVisible(value);
            }
        }

        [Browsable(true)]
        public int Width
        {
            get
            {
                int result;
                result = GetWidth();
                return result;
            }
            
            set
            {
                SetWidth(value);
            }
        }

        public bool stored_Width()
        {
            bool result = IsWidthStored();
            return result;
        }

        /// <summary>
        /// FField is the bound field; FFieldName is kept even while FField is null, and GetField
        /// uses it to bind lazily later.
        /// </summary>
        internal TField FField;
        internal string FFieldName;
        internal TColor FColor;
        internal int FWidth;
        internal TFont FFont;
        internal TImeMode FImeMode;
        internal string FImeName;
        internal TStrings FPickList;
        internal TPopupMenu FPopupMenu;
        internal uint FDropDownRows;
        internal TColumnButtonStyle FButtonStyle;
        internal TAlignment FAlignment;
        internal bool FReadonly;
        /// <summary>
        /// A bit set recording which properties were explicitly assigned; for any property whose
        /// bit is clear, the getter returns the matching Default* value instead of its backing
        /// field.
        /// </summary>
        internal TColumnValues FAssignedValues;
        internal bool FVisible;
        internal bool FExpanded;
        /// <summary>
        /// Backs IsStored. When it is false, SetField resets the column to defaults on every
        /// rebinding, and SetIndex reorders the dataset's fields as well as the columns.
        /// </summary>
        internal bool FStored;
        internal void FontChanged(object Sender)
        {
            // Any font change through this handler marks the font as explicitly assigned, then
            // refreshes the title so it can track the new column font.
            FAssignedValues = FAssignedValues | TColumnValues.cvFont;
            Title.RefreshDefaultFont();
            Changed(false);
        }
        internal TAlignment GetAlignment()
        {
            TAlignment result;
            if ( ( FAssignedValues & TColumnValues.cvAlignment ) != 0 )
            {
                result = FAlignment;
            }
            else
            {
                result = DefaultAlignment();
            }
            return result;
        }

        internal TColor GetColor()
        {
            TColor result;
            if ( ( FAssignedValues & TColumnValues.cvColor ) != 0 )
            {
                result = FColor;
            }
            else
            {
                result = DefaultColor();
            }
            return result;
        }

        /// <summary>
        /// Expanded only when the flag is set and the bound field is of an expandable type; an
        /// unbound column never reports expanded.
        /// </summary>
        internal bool GetExpanded()
        {
            bool result;
            if ( !FExpanded || !Expandable )
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        internal TField GetField()
        {
            TCustomDBGrid grid = GetGrid();
            TDataSet dataSet;
            TField result;
            // Binding is attempted only when no field is bound yet, a name is stored, and the grid
            // has a dataset. The dataset must also be active or have persistent fields. If
            // FindField returns null, FField stays null and the lookup is retried on the next
            // read.
            if ( FField == null && ( FFieldName?.Length ?? 0 ) > 0 && grid != null && grid.DataLink.DataSet != null )
            {
                dataSet = grid.DataLink.DataSet;
                if ( dataSet.Active || dataSet.DefaultFields == false )
                {
                    SetField(dataSet.FindField(FieldName));
                }
            }
            result = FField;
            return result;
        }

        internal TFont GetFont()
        {
            TNotifyEvent onChange;
            // When the font was not explicitly assigned, it is kept in sync with the default by
            // comparing handles. The copy runs with OnChange detached, so that syncing does not
            // itself raise a change.
            if ( ( FAssignedValues & TColumnValues.cvFont ) == 0 && FFont.Handle != DefaultFont().Handle )
            {
                onChange = FFont.OnChange;
                FFont.OnChange = null;
                FFont.Assign(DefaultFont());
                FFont.OnChange = onChange;
            }
            TFont result = FFont;
            return result;
        }

        internal TImeMode GetImeMode()
        {
            TImeMode result;
            if ( ( FAssignedValues & TColumnValues.cvImeMode ) != 0 )
            {
                result = FImeMode;
            }
            else
            {
                result = DefaultImeMode();
            }
            return result;
        }

        [return: TImeName()]
        internal string GetImeName()
        {
            string result;
            if ( ( FAssignedValues & TColumnValues.cvImeName ) != 0 )
            {
                result = FImeName;
            }
            else
            {
                result = DefaultImeName();
            }
            return result;
        }

        internal TColumn GetParentColumn()
        {
            int index;
            TColumn column;
            TField field;
            TColumn result = null;
            // The search runs only for a field with a parent field and a column that belongs to a
            // collection.
            field = Field;
            if ( field != null && field.ParentField != null && Collection != null )
            {
                // Scans backwards from the preceding column down to index 0 and returns the
                // nearest column bound to the parent field. For a column at index 3, it checks 2,
                // 1, then 0.
                index = Index - 1;
                if ( index >= 0 )
                {
                    do
                    {
                        column = Collection.get_Items(index) as TColumn;
                        if ( object.Equals(field.ParentField, column.Field) )
                        {
                            result = column;
                            break;
                        }
                        index = index - 1;
                    }
                    while( index != -1 );
                }
            }
            return result;
        }

        internal TStrings GetPickList()
        {
            // Created lazily, so a column that never uses a pick list holds no list.
            if ( FPickList == null )
            {
                FPickList = new global::Elrevia.Vcl.TStringList();
            }
            TStrings result = FPickList;
            return result;
        }

        internal bool GetReadOnly()
        {
            bool result;
            if ( ( FAssignedValues & TColumnValues.cvReadOnly ) != 0 )
            {
                result = FReadonly;
            }
            else
            {
                result = DefaultReadOnly();
            }
            return result;
        }

        internal bool GetShowing()
        {
            TColumn column;
            bool result = false;
            // An expanded column is not drawn itself, because its children take its place.
            // Otherwise the column shows only if it is visible and every ancestor is expanded. The
            // loop climbs until it reaches the top (showing) or an ancestor that isn't expanded
            // (not showing).
            if ( Expanded == false && Visible )
            {
                column = this;
                do
                {
                    column = column.ParentColumn;
                }
                while( column != null && column.Expanded == true);
                result = column == null;
            }
            return result;
        }

        internal int GetWidth()
        {
            int result;
            // A column that isn't showing reports width -1, whatever width is stored.
            if ( Showing == false )
            {
                result = -1;
            }
            else if ( ( FAssignedValues & TColumnValues.cvWidth ) != 0 )
            {
                result = FWidth;
            }
            else
            {
                result = DefaultWidth();
            }
            return result;
        }

        internal bool GetVisible()
        {
            TColumn parent;
            // Visibility is inherited: a visible column counts as visible only if its parent chain
            // is visible too, which is checked recursively through the parent's Visible.
            bool result = FVisible;
            if ( result )
            {
                parent = ParentColumn;
                if ( result == false || ( parent != null && parent.Visible == false ) )
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }

        internal bool IsAlignmentStored()
        {
            bool result;
            // An explicit alignment equal to the current default is not reported; the same rule
            // applies to color, IME mode, IME name, read-only and width below. For example, a
            // color explicitly set to match the grid's color is not reported.
            if ( ( FAssignedValues & TColumnValues.cvAlignment ) == 0 || FAlignment == DefaultAlignment() )
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        internal bool IsColorStored()
        {
            bool result;
            if ( ( FAssignedValues & TColumnValues.cvColor ) == 0 || FColor == DefaultColor() )
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        internal bool IsFontStored()
        {
            // Unlike the others, the font counts as stored whenever it was explicitly assigned,
            // even if it matches the default font.
            bool result = ( FAssignedValues & TColumnValues.cvFont ) != 0;
            return result;
        }

        internal bool IsImeModeStored()
        {
            bool result;
            if ( ( FAssignedValues & TColumnValues.cvImeMode ) == 0 || FImeMode == DefaultImeMode() )
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        internal bool IsImeNameStored()
        {
            bool result;
            // A null name and an empty name compare as equal on both sides.
            if ( ( FAssignedValues & TColumnValues.cvImeName ) == 0 || string.CompareOrdinal(FImeName ?? "", DefaultImeName() ?? "") == 0 )
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        internal bool IsReadOnlyStored()
        {
            bool result;
            if ( ( FAssignedValues & TColumnValues.cvReadOnly ) == 0 || FReadonly == DefaultReadOnly() )
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        internal bool IsWidthStored()
        {
            bool result;
            if ( ( FAssignedValues & TColumnValues.cvWidth ) == 0 || FWidth == DefaultWidth() )
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        internal void SetButtonStyle(TColumnButtonStyle Value)
        {
            if ( Value != FButtonStyle )
            {
                FButtonStyle = Value;
                Changed(false);
            }
        }

        internal void SetExpanded(bool Value)
        {
            TCustomDBGrid grid;
            bool selectedShowing;
            if ( Value != FExpanded )
            {
                grid = GetGrid();
                // Records whether the grid's selected column is visible before the change, so a
                // column that the expansion or collapse hides can be moved away afterwards.
                if ( grid != null && grid.Columns[grid.SelectedIndex].Showing == true )
                {
                    selectedShowing = true;
                }
                else
                {
                    selectedShowing = false;
                }
                FExpanded = Value;
                // All items are notified because expanding or collapsing changes which columns are
                // showing.
                Changed(true);
                if ( selectedShowing && grid != null && grid.Columns[grid.SelectedIndex].Showing == false )
                {
                    // The grid's current column is moved in a direction taken from i.Direction, at
                    // index 1 after expanding and index 0 after collapsing.
                    grid.MoveCol(grid.Col, i.Direction[ FExpanded == true ? 1 : 0 ]);
                }
            }
        }

        internal virtual void SetField(TField Value)
        {
            // Re-binding the same field does nothing and raises no notification.
            if ( object.Equals(FField, Value) == false )
            {
                if ( FField != null && GetGrid() != null )
                {
                    // The grid stops watching the old field for destruction before the binding
                    // changes.
                    FField.RemoveFreeNotification(GetGrid());
                }
                // A field that is already being destroyed is treated as null rather than bound.
                if ( Value != null && ( TComponentHelper.get_ComponentState(Value) & TComponentState.csDestroying ) != 0 )
                {
                    Value = null;
                }
                FField = Value;
                if ( Value != null )
                {
                    if ( GetGrid() != null )
                    {
                        FField.FreeNotification(GetGrid());
                    }
                    // A bound field overwrites the stored name with its FullName, so the name
                    // always matches the bound field.
                    FFieldName = Value.FullName;
                }
                // A column that is not stored resets to defaults on every rebinding, and loses its
                // name when unbound.
                if ( IsStored == false )
                {
                    if ( Value == null )
                    {
                        FFieldName = "";
                    }
                    RestoreDefaults();
                }
                Changed(false);
            }
        }

        internal void SetFieldName([InAttribute()] string Value)
        {
            TCustomDBGrid grid;
            TField field = null;
            grid = GetGrid();
            // The name is resolved into a field only when the grid has a dataset and isn't
            // loading; otherwise the field stays null and the name is kept for GetField to bind
            // later.
            if ( grid != null && grid.DataLink.DataSet != null && ( TComponentHelper.get_ComponentState(grid) & TComponentState.csLoading ) == 0 )
            {
                if ( ( Value?.Length ?? 0 ) > 0 )
                {
                    field = grid.DataLink.DataSet.FindField(Value);
                }
            }
            // The name is stored before SetField, so a found field can replace it with its
            // FullName. For a column that isn't stored, a failed lookup while a field was bound
            // clears the name just set.
            FFieldName = Value;
            SetField(field);
            Changed(false);
        }

        internal void SetFont(TFont Value)
        {
            // The value is copied into the column's own font object rather than replacing the
            // reference, and the font is then flagged as explicitly assigned.
            FFont.Assign(Value);
            FAssignedValues = FAssignedValues | TColumnValues.cvFont;
            Changed(false);
        }

        internal void SetPickList(TStrings Value)
        {
            if ( Value == null )
            {
                FPickList.Free();
                FPickList = null;
            }
            else
            {
                // Goes through the PickList getter, so a missing list is created before the value
                // is copied into it.
                PickList.Assign(Value);
            }
        }

        internal void SetPopupMenu(TPopupMenu Value)
        {
            FPopupMenu = Value;
            if ( Value != null )
            {
                // Registers the grid for free notification on the menu.
                Value.FreeNotification(GetGrid());
            }
        }

        internal void SetTitle(TColumnTitle Value)
        {
            // Copies into the owned title object; the column keeps its own title instance.
            FTitle.Assign(Value);
        }

        internal void SetVisible(bool Value)
        {
            if ( Value != FVisible )
            {
                FVisible = Value;
                // All items are notified because a visibility change affects the showing state and
                // widths of child columns.
                Changed(true);
            }
        }

        static TColumn()
        {
            // Forces the DBGrids unit class constructor to run before this type is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DBGrids).TypeHandle);
        }
        
        internal bool GetExpandable()
        {
            TField field = Field;
            bool result;
            // Expandable when the field's data type lies in the inclusive enum range ftADT through
            // ftArray.
            if ( field != null && field.DataType >= TFieldType.ftADT && field.DataType <= TFieldType.ftArray )
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        
        protected internal void Changed(bool AllItems)
        {
            base.Changed(AllItems);
        }
        
        protected internal virtual TColumnTitle CreateTitle()
        {
            TColumnTitle result = new TColumnTitle(this);
            return result;
        }
        
        protected internal TCustomDBGrid GetGrid()
        {
            TCustomDBGrid result;
            // A grid is found only when the owning collection is a TDBGridColumns; a loose column,
            // or one in another collection type, returns null.
            if ( Collection != null && Collection is global::Elrevia.Vcl.TDBGridColumns )
            {
                result = (Collection as global::Elrevia.Vcl.TDBGridColumns).Grid;
            }
            else
            {
                result = null;
            }
            return result;
        }
        
        protected internal override string GetDisplayName()
        {
            string result = FFieldName;
            // A null or empty field name falls back to the base display name.
            if ( string.CompareOrdinal(result ?? "", "") == 0 )
            {
                result = base.GetDisplayName();
            }
            return result;
        }
        
        protected internal void RefreshDefaultFont()
        {
            // Copies the default font only while the font is not explicitly assigned. OnChange is
            // detached so the copy does not count as an assignment, and the finally block restores
            // the handler even if Assign throws.
            if ( ( FAssignedValues & TColumnValues.cvFont ) == 0 )
            {
                TNotifyEvent onChange = FFont.OnChange;
                FFont.OnChange = null;
                try
                {
                    FFont.Assign(DefaultFont());
                }
                finally
                {
                    FFont.OnChange = onChange;
                }
            }
        }
        
        protected internal override void SetIndex(int Value)
        {
            int last;
            int first = Index;
            TCustomDBGrid grid = GetGrid();
            // For stored columns, moves this column together with its block of children so they
            // stay directly after it.
            if ( IsStored )
            {
                grid.BeginLayout();
                try
                {
                    // Children sit immediately after their parent, so the block ends just before
                    // the first following column whose ParentColumn is not this. last ends as the
                    // index of the final child, or first when there are no children.
                    last = first + 1;
                    for( ;
                    last < Collection.Count && object.Equals(( Collection.get_Items(last) as TColumn ).ParentColumn, this);
                    last++ )
                    {
                    }
                    last = last - 1;
                    // Moving left, each child is moved to Value starting from the end, and then
                    // the parent follows. For example, with the parent at 5, children at 6 and 7,
                    // and Value 2: the children are moved first, then the parent. The result is
                    // the parent at 2, followed by its children in their original order.
                    if ( first > Value )
                    {
                        if ( last > first )
                        {
                            do
                            {
                                Collection.get_Items(last).Index = Value;
                                first = first + 1;
                            }
                            while( last > first );
                        }
                        base.SetIndex(Value);
                    }
                    else
                    {
                        // Moving right, the parent moves first and each child then slides into the
                        // vacated slot and is moved to Value. For example, with the parent at 2,
                        // children at 3 and 4, and Value 8, the order ends as parent 6, children 7
                        // and 8.
                        base.SetIndex(Value);
                        if ( last > first )
                        {
                            do
                            {
                                Collection.get_Items(first).Index = Value;
                                last = last - 1;
                            }
                            while( last > first );
                        }
                    }
                }
                finally
                {
                    grid.EndLayout();
                }
            }
            else
            {
                // For columns that are not stored, the bound dataset field is also moved to the
                // index of the field in the column at the same depth at the target position. This
                // needs an active data link and a successful AcquireLayoutLock, which EndLayout
                // releases.
                if ( grid != null && grid.DataLink.Active == true && grid.AcquireLayoutLock() )
                {
                    try
                    {
                        TColumn column = grid.ColumnAtDepth(grid.Columns[Value], Depth());
                        if ( column != null )
                        {
                            TField field = column.Field;
                            if ( field != null )
                            {
                                Field.Index = field.Index;
                            }
                        }
                    }
                    finally
                    {
                        grid.EndLayout();
                    }
                }
                base.SetIndex(Value);
            }
        }
        
        protected internal bool IsStored
        {
            get
            {
                bool result = FStored;
                return result;
            }
            
            set
            {
                FStored = value;
            }
        }
    }
}
