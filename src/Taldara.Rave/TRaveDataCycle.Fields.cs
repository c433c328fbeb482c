/*
 * Declares TRaveDataCycle's data view and master view, its detail, master and sort keys, a row
 * limit, a start-at-first flag, and the Active flag and RowCount it keeps.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveDataCycle's methods work on.</summary>
    public partial class TRaveDataCycle
    {
        protected internal bool Active;
        protected internal TRaveBaseDataView FDataView;
        protected internal string FDetailKey;
        protected internal bool FInitToFirst;
        protected internal TRaveBaseDataView FMasterDataView;
        protected internal string FMasterKey;
        protected internal int FMaxRows;
        protected internal string FSortKey;
        protected internal int RowCount;
    }
}
