using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// The application side of a data view: a named connection that answers the view's events
    /// (open, columns, first, next, current row, filter, sort, restore) through the Do* methods its
    /// descendants override. Rows go back in the TDLBuffer row layout the data fields read.
    /// </summary>
    [TUnitName("Taldara.Rave.RpCon")]
    public abstract partial class TRvCustomConnection : TRpComponent
    {
        /// <summary>Event numbers a data view sends (TRaveDataView.GetRow/Close/CreateFields/SetFilter/SetRemoteSort).</summary>
        public const int evFirst = 1, evNext = 2, evGetCols = 4, evGetRow = 5, evSetFilter = 6, evGetSorts = 7, evSetSort = 8, evOpen = 9, evRestore = 10;

        protected internal TRaveDataSystem FDataSystem;
        protected internal TDLBuffer FRowBuf = new TDLBuffer();
        protected internal List<TDataConnectFieldDef> FFieldDefs = new List<TDataConnectFieldDef>();
        protected internal List<string[]> FColumns;
        protected internal bool FLocalFilter = true;
        public string FilterFieldName;
        public string FilterFieldOp;
        public string FilterFieldData;

        public TRvCustomConnection(Component AOwner) : base(AOwner)
        {
            Units.RpCon.DataConnectManager.AddConnection(this);
        }

        protected override void Dispose(bool disposing)
        {
            Units.RpCon.DataConnectManager.RemoveConnection(this);
            base.Dispose(disposing);
        }

        public bool LocalFilter
        {
            get { return FLocalFilter; }
            set { FLocalFilter = value; }
        }

        public virtual void DoOpen() { }
        public virtual void DoRestore() { }
        public virtual void DoFirst() { }
        public virtual void DoNext() { }
        public virtual bool DoEOF() { return true; }
        public virtual void DoGetCols() { }
        public virtual void DoGetRow() { }
        public virtual void DoSetFilter() { }
        public virtual void DoGetSorts() { }
        public virtual void DoSetSort() { }

        /// <summary>Reads the event number from the data system's buffer, runs it and leaves the reply there.</summary>
        public void ExecuteEvent(TRaveDataSystem DataSystem)
        {
            FDataSystem = DataSystem;
            int EventType = DataSystem.ReadInt();
            switch (EventType)
            {
                case evOpen:
                    DoOpen();
                    ReadColumns(null);
                    DataSystem.ClearBuffer();
                    break;
                case evGetCols:
                    FColumns = new List<string[]>();
                    ReadColumns(FColumns);
                    DataSystem.ClearBuffer();
                    DataSystem.WriteInt(FColumns.Count);
                    foreach (string[] Column in FColumns)
                    {
                        foreach (string Item in Column)
                        {
                            DataSystem.WriteStr(Item);
                        }
                        DataSystem.WriteStr("");
                    }
                    FColumns = null;
                    break;
                case evFirst:
                    DoFirst();
                    WriteRow();
                    break;
                case evNext:
                    DoNext();
                    WriteRow();
                    break;
                case evGetRow:
                    WriteRow();
                    break;
                case evSetFilter:
                    DoSetFilter();
                    DataSystem.ClearBuffer();
                    break;
                case evGetSorts:
                    DataSystem.ClearBuffer();
                    DoGetSorts();
                    break;
                case evSetSort:
                    DoSetSort();
                    DataSystem.ClearBuffer();
                    break;
                case evRestore:
                    DoRestore();
                    DataSystem.ClearBuffer();
                    break;
            }
        }

        /// <summary>Lists the columns through DoGetCols into the field definitions (and Columns, when given).</summary>
        protected internal void ReadColumns(List<string[]> Columns)
        {
            FColumns = Columns;
            FFieldDefs.Clear();
            DoGetCols();
        }

        /// <summary>Replies with the EOF flag and, when not at the end, the current row built by DoGetRow.</summary>
        protected internal void WriteRow()
        {
            bool AtEOF = DoEOF();
            FDataSystem.ClearBuffer();
            FDataSystem.WriteBool(AtEOF);
            if (!AtEOF)
            {
                FRowBuf.Init(FFieldDefs.Count);
                DoGetRow();
                FDataSystem.WriteInt(FRowBuf.BufferSize);
                FDataSystem.WriteBuf(FRowBuf.FRowBuf, FRowBuf.BufferSize);
            }
        }

        /// <summary>Describes one column: its name, type, width and optional full name and description.</summary>
        public void WriteField(string Name, TRPDataType DataType, int Width, string FullName, string Description)
        {
            FFieldDefs.Add(new TDataConnectFieldDef(DataType, Name, true));
            if (FColumns != null)
            {
                List<string> Items = new List<string> { "N", Name, "T", Enum.GetName(typeof(TRPDataType), DataType), "W", Width.ToString() };
                if (!string.IsNullOrEmpty(FullName)) { Items.Add("L"); Items.Add(FullName); }
                if (!string.IsNullOrEmpty(Description)) { Items.Add("D"); Items.Add(Description); }
                FColumns.Add(Items.ToArray());
            }
        }

        /// <summary>The definition of the column the next Write*Data call fills.</summary>
        public TDataConnectFieldDef CurrentFieldDef()
        {
            return FFieldDefs[FRowBuf.FFieldIndex];
        }

        public void WriteNullData() { FRowBuf.WriteNullData(); }
        public void WriteStrData(string FormatData, string NativeData) { FRowBuf.WriteStrData(FormatData, NativeData); }
        public void WriteIntData(string FormatData, int NativeData) { FRowBuf.WriteLongData(FormatData, NativeData); }
        public void WriteInt64Data(string FormatData, long NativeData) { FRowBuf.WriteInt64Data(FormatData, NativeData); }
        public void WriteBoolData(string FormatData, bool NativeData) { FRowBuf.WriteBoolData(FormatData, NativeData); }
        public void WriteFloatData(string FormatData, double NativeData) { FRowBuf.WriteFloatData(FormatData, NativeData); }
        public void WriteCurrData(string FormatData, Currency NativeData) { FRowBuf.WriteCurrData(FormatData, NativeData); }
        public void WriteBCDData(string FormatData, Currency NativeData) { FRowBuf.WriteBCDData(FormatData, NativeData); }
        public void WriteDateTimeData(string FormatData, TDateTime NativeData) { FRowBuf.WriteDateTimeData(FormatData, NativeData); }

        /// <summary>Writes Size bytes of Buffer from Offset as the column's blob.</summary>
        public void WriteBlobData(byte[] Buffer, int Offset, int Size)
        {
            byte[] Data = new byte[Math.Max(Size, 0)];
            if (Size > 0)
            {
                Array.Copy(Buffer, Offset, Data, 0, Size);
            }
            object Boxed = Data;
            FRowBuf.WriteBlobData(ref Boxed, Size);
        }

        public string ReadStr()
        {
            return FDataSystem.ReadStr();
        }

        /// <summary>
        /// Reads the next filter of a filter request: field name, operator and value, then the typed
        /// copy of the value (a type code, 0 for none); false when no filter is left.
        /// </summary>
        public bool ReadFilterItem(ref string FieldName, ref string FilterOp, ref string FilterData)
        {
            if (!FDataSystem.MoreData())
            {
                return false;
            }
            FieldName = FDataSystem.ReadStr();
            FilterOp = FDataSystem.ReadStr();
            FilterData = FDataSystem.ReadStr();
            switch ((TRPDataType)FDataSystem.ReadInt())
            {
                case TRPDataType.dtInteger: FDataSystem.ReadInt(); break;
                case TRPDataType.dtInt64: FDataSystem.ReadInt64(); break;
                case TRPDataType.dtBoolean: FDataSystem.ReadBool(); break;
                case TRPDataType.dtFloat: FDataSystem.ReadFloat(); break;
                case TRPDataType.dtCurrency:
                case TRPDataType.dtBCD: FDataSystem.ReadCurr(); break;
                case TRPDataType.dtDate:
                case TRPDataType.dtTime:
                case TRPDataType.dtDateTime: FDataSystem.ReadDateTime(); break;
            }
            return true;
        }

        /// <summary>ReadFilterItem into FilterFieldName, FilterFieldOp and FilterFieldData.</summary>
        public bool GetFilterItem()
        {
            return ReadFilterItem(ref FilterFieldName, ref FilterFieldOp, ref FilterFieldData);
        }

        static TRvCustomConnection()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.RpCon).TypeHandle);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ea : TRpComponent.RpComponentClass
        {
            /// <summary>The shared references of this class and of the data-set connections (RpConDS/RpConBDE) derived from it.</summary>
            public static ea tj, tm, tn, to, tp;

            public ea()
            {
                FInstanceTypeHandle = typeof(TRvCustomConnection).TypeHandle;
                FClassParent = TRpComponent.RpComponentClass.sharedInstance;
            }

            static ea()
            {
                tj = new ea();
                RuntimeHelpers.RunClassConstructor(typeof(TRvCustomConnection).TypeHandle);
            }

            /// <summary>The class is abstract, so its reference creates no instance.</summary>
            public override object CreateInstance(Component AOwner)
            {
                return null;
            }
        }
    }
}
