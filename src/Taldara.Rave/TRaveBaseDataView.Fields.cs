/*
 * Declares TRaveBaseDataView's row state: open, empty and end-of-data flags, the current DataRow,
 * a chain of TRaveDataRow entries addressed by head, tail and cursor, and Save-prefixed copies of
 * the flags and cursor.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveBaseDataView's methods work on.</summary>
    public partial class TRaveBaseDataView
    {
        protected internal bool AtEOF;
        protected internal bool DataOpened;
        protected internal TRaveDataRow DataRow;
        protected internal bool FEmpty;
        protected internal bool FSaving;
        protected internal TStringList FieldNameList;
        protected internal bool SaveAtEOF;
        protected internal bool SaveSaving;
        protected internal TRaveDataRow SaveValueListPtr;
        protected internal bool StateSaveEOF;
        /// <summary>
        /// TRaveDataRow has a Next link, so head, tail and cursor can address rows of one chain. A
        /// row emptied by MoveTo keeps its place but has a null DataPtr.
        /// </summary>
        protected internal TRaveDataRow ValueListHead;
        protected internal TRaveDataRow ValueListPtr;
        protected internal TRaveDataRow ValueListTail;
    }
}
