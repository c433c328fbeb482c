/*
 * Reads the rows of a query through a TRaveDatabase's connection. OpenResultSet opens the result
 * set when it is first needed and keeps its handle in FResultSet, where -1 means none is open;
 * Open, GetRow and CreateFields all go through it. GetRow moves the result set, then copies the
 * link's row buffer into DataRow or, while Saving, into a new value list item. Close and
 * AfterReport give the handle back to the link.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using _u = Taldara.Rave.Units.RvUtil;

namespace Taldara.Rave
{
    /// <summary>
    /// A data view over a query run through a TRaveDatabase's data link: the result set's fields
    /// become the view's fields and each fetched row buffer becomes its DataRow.
    /// </summary>
    [TUnitName("Taldara.Rave.RvDriverDataView")]
    public partial class TRaveDriverDataView : TRaveBaseDataView
    {
        [CLSCompliant(false)]
        public class DriverDataViewClassInfo : TRaveBaseDataView.BaseDataViewFactory
        {
            public static readonly DriverDataViewClassInfo xn = new DriverDataViewClassInfo();

            public DriverDataViewClassInfo()
            {
                FInstanceTypeHandle = typeof(TRaveDriverDataView).TypeHandle;
                FClassParent = TRaveBaseDataView.BaseDataViewFactory.baseDataViewPrototype;
            }

            public override object CreateInstance(Component AOwner)
            {
                return new TRaveDriverDataView(AOwner);
            }
        }

        protected internal TRaveDatabase FDatabase;
        protected internal string FQuery = "";
        /// <summary>
        /// This is the handle from ResultSetOpen; -1 means no result set is open, and any value of
        /// 0 or more counts as open.
        /// </summary>
        protected internal int FResultSet = -1;
        protected internal TResultSetFieldList FResultFields;

        public TRaveDriverDataView(Component AOwner)
            : base(AOwner)
        {
        }

        /// <summary>Opens the query's result set on the database's connection; false when it cannot.</summary>
        protected internal bool OpenResultSet()
        {
            // A result set opens only when none is open, so later calls reuse the handle and a
            // changed Query takes effect only after Close. With no database, or a null Connection,
            // nothing opens and false comes back.
            if (FResultSet < 0 && FDatabase != null)
            {
                TDataConnection Conn = FDatabase.Connection();
                if (Conn != null)
                {
                    FResultFields = new TResultSetFieldList();
                    Conn.FDataLink.ResultSetOpen(Conn.FConnectionHandle, FQuery, ref FResultSet, FResultFields);
                }
            }
            return FResultSet >= 0;
        }

        public override void Open()
        {
            if (!DataOpened)
            {
                base.Open();
                // A view that cannot open aborts the report, the same rule that TRaveDataView.Open
                // keeps.
                DataOpened = OpenResultSet();
                FActive = DataOpened;
                if (!DataOpened)
                {
                    _u.AbortReport(this);
                }
            }
        }

        public override void Close()
        {
            base.Close();
            if (FResultSet >= 0)
            {
                FDatabase.Connection().FDataLink.ResultSetClose(ref FResultSet);
                // FResultSet is reset after closing so that OpenResultSet opens a new result set
                // next time.
                FResultSet = -1;
            }
            DataOpened = false;
            FActive = false;
        }

        protected internal override void AfterReport()
        {
            // Only an opened view is closed here, and base.AfterReport runs either way.
            if (DataOpened)
            {
                Close();
            }
            base.AfterReport();
        }

        /// <summary>Event 1 moves to the first row, 2 to the next, any other re-reads the current one.</summary>
        protected internal override void GetRow(int EventType)
        {
            // Rows are fetched lazily, so the first GetRow opens the view. If it still cannot
            // open, AtEOF ends the walk at once.
            if (!DataOpened)
            {
                Open();
            }
            if (!DataOpened)
            {
                AtEOF = true;
                return;
            }
            TRaveDataLink Link = FDatabase.Connection().FDataLink;
            if (EventType == 1)
            {
                Link.ResultSetFirst(FResultSet);
            }
            else if (EventType == 2)
            {
                Link.ResultSetNext(FResultSet);
            }
            // EOF is checked after the move, so a first move on an empty result marks the view
            // empty.
            AtEOF = Link.ResultSetEOF(FResultSet);
            if (AtEOF)
            {
                if (EventType == 1)
                {
                    FEmpty = true;
                }
                // While Saving, an empty result still gets one value list item, so the saved list
                // ends in an rtLast row. Otherwise the current tail is marked rtLast.
                if (Saving)
                {
                    if (EventType == 1)
                    {
                        FEmpty = true;
                        AddValueListItem();
                    }
                    ValueListTail.DataRowType = TDataRowType.rtLast;
                }
                return;
            }
            // Every field of the result set is requested: with 5 fields, entries 0 to 4 are true
            // and the rest stay false.
            bool[] TransferList = new bool[10000];
            for (int I = 0; I < FResultFields.Count; I++)
            {
                TransferList[I] = true;
            }
            IntPtr RowBuffer = IntPtr.Zero;
            int RowBufSize = 0;
            // The link hands back a pointer to the row's bytes and their size through the ref
            // arguments.
            Link.ResultSetGetRow(FResultSet, FResultFields.Count, TransferList, ref RowBuffer, ref RowBufSize);
            TRaveDataRow Row = DataRow;
            // While Saving, each row goes into a new value list item and the first one is marked
            // rtFirst. Otherwise DataRow is overwritten.
            if (Saving)
            {
                AddValueListItem();
                if (EventType == 1)
                {
                    ValueListTail.DataRowType = TDataRowType.rtFirst;
                }
                Row = ValueListTail;
            }
            Row.Init(RowBufSize);
            // With no buffer or a size of 0, the row keeps what Init left in it.
            if (RowBuffer != IntPtr.Zero && RowBufSize > 0)
            {
                Marshal.Copy(RowBuffer, Row.DataPtr, 0, RowBufSize);
            }
        }

        /// <summary>The driver data view filters in its query: a filter list has nothing to go to.</summary>
        public override void SetFilter(TStringList FilterList)
        {
        }

        /// <summary>The driver data view sorts in its query: a sort list has nothing to go to.</summary>
        public override void SetRemoteSort(TStringList SortList)
        {
        }

        /// <summary>Lists the result set's fields.</summary>
        public override void CreateFields(TList AFieldList)
        {
            // The fields come from the open result set, so listing them opens the connection and
            // runs the query. If that fails, AFieldList is left as it was.
            if (!OpenResultSet())
            {
                return;
            }
            for (int I = 0; I < FResultFields.Count; I++)
            {
                TResultSetField Field = FResultFields[I];
                TRaveDataFieldInfo FieldInfo = new TRaveDataFieldInfo();
                FieldInfo.FieldName = Field.FieldName;
                FieldInfo.DataType = Field.DataType;
                FieldInfo.Width = Field.Width;
                FieldInfo.FullName = Field.FullName;
                FieldInfo.Description = Field.Description;
                AFieldList.Add((object)FieldInfo);
            }
        }

        public TRaveDatabase Database
        {
            get { return FDatabase; }
            set { FDatabase = value; }
        }

        public string Query
        {
            get { return FQuery; }
            set { FQuery = value; }
        }
    }
}
