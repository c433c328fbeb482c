/*
 * Declares the enums, set-style flag enums and delegates used by the data-aware grid and navigator
 * controls, along with two partial classes: a column title and a grid's column collection. Each
 * flag enum is paired with the ordinal enum named in its TSetElementTypeAttribute, and every flag
 * value equals 1 shifted left by the matching ordinal. TColumnTitle reads each title property from
 * its own field only when the owning column's FAssignedValues has the matching bit set. Otherwise
 * it falls back to a default taken from the grid, the bound field or the column. TDBGridColumns is
 * a typed collection of TColumn owned by a grid, and it can rebuild itself from dataset fields,
 * restore defaults, and save or load through streams.
 */
namespace Elrevia.Vcl {
    /// <summary>
    /// Ordinal elements of TNavButtonStyle, so nsFocusRect (1) corresponds to flag value 2 there.
    /// </summary>
    public enum TNavButtonStyleElement : byte {
        nsAllowTimer = 0,
        nsFocusRect = 1,
    }

    /// <summary>
    /// Handler signature that receives the sender and which navigator button was clicked.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBCtrls")]
    public delegate void ENavClick(object Sender, TNavigateBtn Button);

    /// <summary>
    /// Gives a caller the TDataLink a data-aware control uses to reach its data.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBCtrls")]
    public interface IDataControl {
        TDataLink GetDataLink();
    }

    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBGrids")]
    public enum TColumnButtonStyle : byte {
        cbsAuto = 0,
        cbsEllipsis = 1,
        cbsNone = 2,
    }

    /// <summary>
    /// Ordinals of the per-column value kinds, and each one is a bit position in TColumnValues, for
    /// example cvTitleFont (8) maps to 1 &lt;&lt; 8 = 256.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBGrids")]
    public enum TColumnValue : byte {
        cvColor = 0,
        cvWidth = 1,
        cvFont = 2,
        cvAlignment = 3,
        cvReadOnly = 4,
        cvTitleColor = 5,
        cvTitleCaption = 6,
        cvTitleAlignment = 7,
        cvTitleFont = 8,
        cvImeMode = 9,
        cvImeName = 10,
    }

    /// <summary>
    /// Bit set stored as FAssignedValues on a column, which records which values were set
    /// explicitly. Eleven bits fit in the ushort base, with the highest, cvImeName, at 1024.
    /// </summary>
    [System.Serializable]
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBGrids")]
    [Elrevia.Delphi.TSetElementTypeAttribute(typeof(TColumnValue))]
    [System.Flags]
    public enum TColumnValues : ushort {
        cvColor = 1,
        cvWidth = 2,
        cvFont = 4,
        cvAlignment = 8,
        cvReadOnly = 16,
        cvTitleColor = 32,
        cvTitleCaption = 64,
        cvTitleAlignment = 128,
        cvTitleFont = 256,
        cvImeMode = 512,
        cvImeName = 1024,
    }

    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBCGrids")]
    public enum TDBCtrlGridBorder : byte {
        gbNone = 0,
        gbRaised = 1,
    }

    /// <summary>
    /// Ordinals for control-grid keys, with gkNull (0) as the value that means no key.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBCGrids")]
    public enum TDBCtrlGridKey : byte {
        gkNull = 0,
        gkEditMode = 1,
        gkPriorTab = 2,
        gkNextTab = 3,
        gkLeft = 4,
        gkRight = 5,
        gkUp = 6,
        gkDown = 7,
        gkScrollUp = 8,
        gkScrollDown = 9,
        gkPageUp = 10,
        gkPageDown = 11,
        gkHome = 12,
        gkEnd = 13,
        gkInsert = 14,
        gkAppend = 15,
        gkDelete = 16,
        gkCancel = 17,
    }

    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBCGrids")]
    public enum TDBCtrlGridOrientation : byte {
        goVertical = 0,
        goHorizontal = 1,
    }

    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBGrids")]
    public delegate void TDBGridClickEvent(TColumn Column);

    /// <summary>
    /// Not stored anywhere in the collection, because TDBGridColumns.GetState derives it from the
    /// first column each time it is read.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBGrids")]
    public enum TDBGridColumnsState : byte {
        csDefault = 0,
        csCustomized = 1,
    }

    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBGrids")]
    public enum TDBGridOption : byte {
        dgEditing = 0,
        dgAlwaysShowEditor = 1,
        dgTitles = 2,
        dgIndicator = 3,
        dgColumnResize = 4,
        dgColLines = 5,
        dgRowLines = 6,
        dgTabs = 7,
        dgRowSelect = 8,
        dgAlwaysShowSelection = 9,
        dgConfirmDelete = 10,
        dgCancelOnExit = 11,
        dgMultiSelect = 12,
    }

    /// <summary>
    /// Thirteen option bits, and the highest, dgMultiSelect at ordinal 12, is 1 &lt;&lt; 12 = 4096,
    /// which still fits the ushort base.
    /// </summary>
    [System.Serializable]
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBGrids")]
    [System.Flags]
    [Elrevia.Delphi.TSetElementTypeAttribute(typeof(TDBGridOption))]
    public enum TDBGridOptions : ushort {
        dgEditing = 1,
        dgAlwaysShowEditor = 2,
        dgTitles = 4,
        dgIndicator = 8,
        dgColumnResize = 16,
        dgColLines = 32,
        dgRowLines = 64,
        dgTabs = 128,
        dgRowSelect = 256,
        dgAlwaysShowSelection = 512,
        dgConfirmDelete = 1024,
        dgCancelOnExit = 2048,
        dgMultiSelect = 4096,
    }

    /// <summary>
    /// Per-cell draw callback given the cell rectangle, the data column index, the TColumn and the
    /// draw state.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBGrids")]
    public delegate void TDrawColumnCellEvent(object Sender, TRect Rect, int DataCol, TColumn Column, TGridDrawState State);

    /// <summary>
    /// Draw callback keyed by TField instead of by column.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBGrids")]
    public delegate void TDrawDataCellEvent(object Sender, TRect Rect, TField Field, TGridDrawState State);

    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBCtrls")]
    public enum TDropDownAlign : byte {
        daLeft = 0,
        daRight = 1,
        daCenter = 2,
    }

    /// <summary>
    /// Ten navigator button bits, each at the position of the matching TNavigateBtn ordinal, so
    /// nbRefresh (9) is 512.
    /// </summary>
    [System.Serializable]
    [Elrevia.Delphi.TSetElementTypeAttribute(typeof(TNavigateBtn))]
    [System.Flags]
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBCtrls")]
    public enum TNavButtonSet : ushort {
        nbFirst = 1,
        nbPrior = 2,
        nbNext = 4,
        nbLast = 8,
        nbInsert = 16,
        nbDelete = 32,
        nbEdit = 64,
        nbPost = 128,
        nbCancel = 256,
        nbRefresh = 512,
    }

    [System.Serializable]
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBCtrls")]
    [System.Flags]
    [Elrevia.Delphi.TSetElementTypeAttribute(typeof(TNavButtonStyleElement))]
    public enum TNavButtonStyle : byte {
        nsAllowTimer = 1,
        nsFocusRect = 2,
    }

    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBCtrls")]
    public enum TNavGlyph : byte {
        ngEnabled = 0,
        ngDisabled = 1,
    }

    /// <summary>
    /// Ordinals whose positions define the bits of TNavButtonSet, and ENavClick passes one of these
    /// values.
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBCtrls")]
    public enum TNavigateBtn : byte {
        nbFirst = 0,
        nbPrior = 1,
        nbNext = 2,
        nbLast = 3,
        nbInsert = 4,
        nbDelete = 5,
        nbEdit = 6,
        nbPost = 7,
        nbCancel = 8,
        nbRefresh = 9,
    }

    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBGrids")]
    public partial class TColumnTitle : System.MarshalByRefObject, System.IDisposable, Elrevia.Vcl.__n55dcf512b8b3d981086a5e3e {
        /// <summary>
        /// Title color used only when the column has no grid to supply FixedColor.
        /// </summary>
        private const TColor DefaultTitleColor = unchecked((TColor)(-16777201));

        /// <summary>
        /// Mask of the four title bits (32 | 64 | 128 | 256 = 480) that RestoreDefaults clears from
        /// the column's FAssignedValues.
        /// </summary>
        private const TColumnValues TitleValues =
            TColumnValues.cvTitleColor | TColumnValues.cvTitleCaption | TColumnValues.cvTitleAlignment | TColumnValues.cvTitleFont;

        /// <summary>
        /// OnChange handler for FFont, wired up in the constructor. Any reported font change marks
        /// the title font as explicitly assigned, so GetFont stops resyncing it, and it calls the
        /// column's Changed with true.
        /// </summary>
        internal void FontChanged(object Sender) {
            FColumn.FAssignedValues |= TColumnValues.cvTitleFont;
            FColumn.Changed(true);
        }

        /// <summary>
        /// The getters follow one pattern: return the private field when the column's matching
        /// assigned bit is set, otherwise compute the default live, so a default follows later grid
        /// or field changes.
        /// </summary>
        internal TAlignment GetAlignment() {
            if ((FColumn.FAssignedValues & TColumnValues.cvTitleAlignment) != 0) {
                return FAlignment;
            }
            return DefaultAlignment();
        }

        internal TColor GetColor() {
            if ((FColumn.FAssignedValues & TColumnValues.cvTitleColor) != 0) {
                return FColor;
            }
            return DefaultColor();
        }

        internal string GetCaption() {
            if ((FColumn.FAssignedValues & TColumnValues.cvTitleCaption) != 0) {
                return FCaption;
            }
            return DefaultCaption();
        }

        /// <summary>
        /// When no font was assigned, FFont is resynced to the current default if its handle or
        /// color differs. OnChange is detached during the Assign so that FontChanged does not run
        /// and wrongly mark the font as assigned. The same FFont instance is always returned.
        /// </summary>
        internal TFont GetFont() {
            if ((FColumn.FAssignedValues & TColumnValues.cvTitleFont) == 0) {
                TFont defaultFont = DefaultFont();
                if (FFont.Handle != defaultFont.Handle || FFont.Color != defaultFont.Color) {
                    TNotifyEvent savedOnChange = FFont.OnChange;
                    FFont.OnChange = null;
                    FFont.Assign(DefaultFont());
                    FFont.OnChange = savedOnChange;
                }
            }
            return FFont;
        }

        /// <summary>
        /// A value is persisted only when it was assigned and it differs from the default. For
        /// example, an alignment set explicitly to taLeftJustify is not stored.
        /// </summary>
        internal bool IsAlignmentStored() {
            return (FColumn.FAssignedValues & TColumnValues.cvTitleAlignment) != 0 && FAlignment != DefaultAlignment();
        }

        internal bool IsColorStored() {
            return (FColumn.FAssignedValues & TColumnValues.cvTitleColor) != 0 && FColor != DefaultColor();
        }

        /// <summary>
        /// Unlike the other checks, the font is stored whenever its bit is set, with no comparison
        /// against the default font.
        /// </summary>
        internal bool IsFontStored() {
            return (FColumn.FAssignedValues & TColumnValues.cvTitleFont) != 0;
        }

        /// <summary>
        /// The caption is stored only when it is assigned and the helper comparison of FCaption
        /// with DefaultCaption returns nonzero.
        /// </summary>
        internal bool IsCaptionStored() {
            return (FColumn.FAssignedValues & TColumnValues.cvTitleCaption) != 0
                && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FCaption, DefaultCaption()) != 0;
        }

        /// <summary>
        /// Copies into the owned FFont rather than replacing the reference. Any change the font
        /// then reports goes through FontChanged, which sets cvTitleFont.
        /// </summary>
        internal void SetFont(TFont Value) {
            FFont.Assign(Value);
        }

        /// <summary>
        /// The same resync as GetFont, but applied whenever the font is unassigned. The try/finally
        /// puts the OnChange handler back even if Assign throws.
        /// </summary>
        protected internal void RefreshDefaultFont() {
            if ((FColumn.FAssignedValues & TColumnValues.cvTitleFont) == 0) {
                TNotifyEvent savedOnChange = FFont.OnChange;
                FFont.OnChange = null;
                try {
                    FFont.Assign(DefaultFont());
                } finally {
                    FFont.OnChange = savedOnChange;
                }
            }
        }

        /// <summary>
        /// FColumn is set first because DefaultFont reads it. The font is initialised before
        /// OnChange is hooked, so the initial copy does not mark the title font as assigned.
        /// </summary>
        public TColumnTitle(TColumn Column) {
            TPersistentHelper.Create(this);
            FColumn = Column;
            FFont = new TFont();
            FFont.Assign(DefaultFont());
            FFont.OnChange = new TNotifyEvent(FontChanged);
        }

        /// <summary>
        /// Disposed_ makes repeat calls do nothing. The font goes through an object local because
        /// FreeAndNil takes an object by ref, and the result is cast back into FFont.
        /// </summary>
        public virtual void Dispose() {
            if (!Disposed_) {
                object font = FFont;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref font);
                FFont = font as TFont;
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Copies from another title only the properties the source column marked as assigned, and
        /// it goes through the property setters. Properties the source left at default stay derived
        /// from this title's own grid and field. Any other source type is handed to
        /// TPersistentHelper.Assign.
        /// </summary>
        public virtual void Assign(System.MarshalByRefObject Source) {
            TColumnTitle sourceTitle = Source as TColumnTitle;
            if (sourceTitle != null) {
                TColumnValues sourceValues = sourceTitle.FColumn.FAssignedValues;
                if ((sourceValues & TColumnValues.cvTitleAlignment) != 0) {
                    Alignment = sourceTitle.Alignment;
                }
                if ((sourceValues & TColumnValues.cvTitleColor) != 0) {
                    Color = sourceTitle.Color;
                }
                if ((sourceValues & TColumnValues.cvTitleCaption) != 0) {
                    Caption = sourceTitle.Caption;
                }
                if ((sourceValues & TColumnValues.cvTitleFont) != 0) {
                    Font = sourceTitle.Font;
                }
            } else {
                TPersistentHelper.Assign(this, Source);
            }
        }

        public TAlignment DefaultAlignment() {
            return TAlignment.taLeftJustify;
        }

        /// <summary>
        /// Uses the grid's FixedColor while the column belongs to a grid, and falls back to
        /// DefaultTitleColor otherwise.
        /// </summary>
        public TColor DefaultColor() {
            TCustomDBGrid grid = FColumn.GetGrid();
            if (grid != null) {
                return grid.FixedColor;
            }
            return DefaultTitleColor;
        }

        /// <summary>
        /// Uses the grid's TitleFont when there is a grid, otherwise the column's own Font.
        /// </summary>
        public TFont DefaultFont() {
            TCustomDBGrid grid = FColumn.GetGrid();
            if (grid != null) {
                return grid.TitleFont;
            }
            return FColumn.Font;
        }

        /// <summary>
        /// Uses the bound field's DisplayName when a field is attached, otherwise the raw
        /// FieldName.
        /// </summary>
        public string DefaultCaption() {
            TField field = FColumn.Field;
            if (field != null) {
                return field.DisplayName;
            }
            return FColumn.FieldName;
        }

        /// <summary>
        /// Reads the font bit before the mask is cleared, so Changed receives whether a custom font
        /// was just discarded. Clearing the four bits makes every getter return defaults again, and
        /// RefreshDefaultFont then brings FFont back in line.
        /// </summary>
        public virtual void RestoreDefaults() {
            bool fontAssigned = (FColumn.FAssignedValues & TColumnValues.cvTitleFont) != 0;
            FColumn.FAssignedValues &= ~TitleValues;
            FCaption = "";
            RefreshDefaultFont();
            FColumn.Changed(fontAssigned);
        }

        [System.ComponentModel.Browsable(false)]
        public TColumn Column {
            get {
                return FColumn;
            }
        }

        public TAlignment Alignment {
            get {
                return GetAlignment();
            }
            set {
                SetAlignment(value);
            }
        }

        /// <summary>
        /// The stored_ members expose the Is*Stored checks, deciding whether each property is
        /// written when the title is persisted.
        /// </summary>
        public bool stored_Alignment() {
            return IsAlignmentStored();
        }

        public string Caption {
            get {
                return GetCaption();
            }
            set {
                SetCaption(value);
            }
        }

        public bool stored_Caption() {
            return IsCaptionStored();
        }

        public TColor Color {
            get {
                return GetColor();
            }
            set {
                SetColor(value);
            }
        }

        public bool stored_Color() {
            return IsColorStored();
        }

        public TFont Font {
            get {
                return GetFont();
            }
            set {
                SetFont(value);
            }
        }

        public bool stored_Font() {
            return IsFontStored();
        }

        /// <summary>
        /// The persistence members forward to TPersistentHelper. The explicit interface
        /// implementations below route interface calls to these virtual methods, so overrides still
        /// apply.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void Elrevia.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest) {
            this.AssignTo(Dest);
        }

        protected internal virtual void DefineProperties(TFiler Filer) {
            TPersistentHelper.DefineProperties(this, Filer);
        }

        void Elrevia.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer) {
            this.DefineProperties(Filer);
        }

        protected internal virtual System.MarshalByRefObject GetOwner() {
            return TPersistentHelper.GetOwner(this);
        }

        System.MarshalByRefObject Elrevia.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner() {
            return this.GetOwner();
        }

        public virtual string GetNamePath() {
            return TPersistentHelper.GetNamePath(this);
        }

        public virtual IDesignerNotify GetRootDesigner() {
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <summary>
        /// Object-level members that delegate to TObjectHelper with this instance.
        /// </summary>
        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }

        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }

    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBGrids")]
    public partial class TDBGridColumns : TCollection {
        /// <summary>
        /// Mode values passed to the TFileStream constructor by LoadFromFile and SaveToFile.
        /// </summary>
        private const ushort FileModeOpenRead = 0;
        private const ushort FileModeCreate = 0xFFFF;

        /// <summary>
        /// Uses an "as" cast, so an item that is not a TColumn comes back as null.
        /// </summary>
        internal TColumn GetColumn(int Index) {
            return base.get_Items(Index) as TColumn;
        }

        /// <summary>
        /// Adds a column flagged as not stored. If it is the first column, GetState then reports
        /// csDefault.
        /// </summary>
        internal TColumn InternalAdd() {
            TColumn column = Add();
            column.IsStored = false;
            return column;
        }

        /// <summary>
        /// Assigns into the existing item at Index rather than replacing it, so the collection
        /// keeps its own instance.
        /// </summary>
        internal void SetColumn(int Index, TColumn Value) {
            this[Index].Assign(Value);
        }

        /// <summary>
        /// Setting the current state does nothing. Switching to csDefault empties the collection,
        /// and switching to csCustomized rebuilds it from the dataset fields.
        /// </summary>
        internal void SetState(TDBGridColumnsState NewState) {
            if (NewState != State) {
                if (NewState == TDBGridColumnsState.csDefault) {
                    base.Clear();
                } else {
                    RebuildColumns();
                }
            }
        }

        /// <summary>
        /// Derived from the first column only: an empty collection or a first column with IsStored
        /// false gives csDefault.
        /// </summary>
        internal TDBGridColumnsState GetState() {
            return base.Count > 0 && this[0].IsStored ? TDBGridColumnsState.csCustomized : TDBGridColumnsState.csDefault;
        }

        protected internal override System.MarshalByRefObject GetOwner() {
            return FGrid;
        }

        /// <summary>
        /// ColumnClass is passed to TCollection as the item class that Add creates.
        /// </summary>
        public TDBGridColumns(TCustomDBGrid Grid, TColumn.MetaTColumn ColumnClass) : base(ColumnClass) {
            FGrid = Grid;
        }

        public TColumn Add() {
            return base.Add() as TColumn;
        }

        /// <summary>
        /// The stream is freed in the finally block even if reading fails.
        /// </summary>
        public void LoadFromFile([System.Runtime.InteropServices.In] string Filename) {
            TFileStream stream = new TFileStream(Filename, FileModeOpenRead);
            try {
                LoadFromStream(stream);
            } finally {
                stream.Free();
            }
        }

        /// <summary>
        /// Reads into a separate collection made by the grid's CreateColumns, then Assigns it into
        /// this collection. The temporary collection and the wrapper object are freed in the
        /// finally block whether or not reading succeeds.
        /// </summary>
        public void LoadFromStream(TStream S) {
            d wrapper = new d(null);
            try {
                wrapper.Columns = FGrid.CreateColumns();
                S.ReadComponent(wrapper);
                Assign(wrapper.Columns);
            } finally {
                wrapper.Columns.Free();
                wrapper.Free();
            }
        }

        /// <summary>
        /// BeginUpdate and EndUpdate bracket the loop so each column's RestoreDefaults runs inside
        /// one update, with EndUpdate in a finally block.
        /// </summary>
        public void RestoreDefaults() {
            BeginUpdate();
            try {
                for (int i = 0; i < base.Count; i++) {
                    this[i].RestoreDefaults();
                }
            } finally {
                EndUpdate();
            }
        }

        /// <summary>
        /// Needs a grid, a data source and a dataset, and if any is missing the collection is
        /// simply cleared. BeginLayout and EndLayout wrap the clear and refill, and EndLayout runs
        /// even if AddFields throws.
        /// </summary>
        public void RebuildColumns() {
            if (FGrid != null && FGrid.DataSource != null && FGrid.DataSource.DataSet != null) {
                FGrid.BeginLayout();
                try {
                    base.Clear();
                    AddFields(this, FGrid.DataSource.DataSet.Fields, 0);
                } finally {
                    FGrid.EndLayout();
                }
            } else {
                base.Clear();
            }
        }

        /// <summary>
        /// The stream opened with FileModeCreate is freed in a finally block after writing.
        /// </summary>
        public void SaveToFile([System.Runtime.InteropServices.In] string Filename) {
            TStream stream = new TFileStream(Filename, FileModeCreate);
            try {
                SaveToStream(stream);
            } finally {
                stream.Free();
            }
        }

        /// <summary>
        /// Sets this collection as the wrapper's Columns before writing the wrapper with
        /// WriteComponent. Only the wrapper is freed afterwards, and this collection is left in
        /// place.
        /// </summary>
        public void SaveToStream(TStream S) {
            d wrapper = new d(null);
            try {
                wrapper.Columns = this;
                S.WriteComponent(wrapper);
            } finally {
                wrapper.Free();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TDBGridColumnsState State {
            get {
                return GetState();
            }
            set {
                SetState(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TCustomDBGrid Grid {
            get {
                return FGrid;
            }
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TColumn this[int Index] {
            get {
                return GetColumn(Index);
            }
            set {
                SetColumn(Index, value);
            }
        }

        /// <summary>
        /// Adds one column per field, named by the field's FullName. For ftADT and ftArray fields
        /// it recurses into the child fields right after adding the parent. A parent column is
        /// therefore followed by all of its children before the next sibling field.
        /// </summary>
        private static void AddFields([System.Runtime.InteropServices.In] TDBGridColumns Columns, TFields Fields, int Depth) {
            Depth++;
            for (int i = 0; i < Fields.Count; i++) {
                Columns.Add().FieldName = Fields.get_Fields(i).FullName;
                TFieldType dataType = Fields.get_Fields(i).DataType;
                if (dataType == TFieldType.ftADT || dataType == TFieldType.ftArray) {
                    AddFields(Columns, ((TObjectField)Fields.get_Fields(i)).Fields, Depth);
                }
            }
        }
    }
}
