/*
 * Declares TRaveIterateBand's state: column count, spacing and current column, row limits for
 * widows, orphans and a maximum, and keep-together flags. It also holds a detail key, a listener
 * list and a controlled list, and page positions and a region column saved as doubles and an int.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveIterateBand's methods work on.</summary>
    public partial class TRaveIterateBand
    {
        protected internal bool Active;
        protected internal TRaveMethodList CalcNewDataListenList;
        protected internal double FColumnSpacing;
        protected internal int FColumns;
        protected internal TList FControlledList;
        protected internal int FCurrentColumn;
        protected internal string FDetailKey;
        protected internal bool FInitToFirst;
        protected internal bool FKeepBodyTogether;
        protected internal bool FKeepRowTogether;
        protected internal TBandPrintLoc FLocOnRestart;
        protected internal int FMaxRows;
        protected internal int FOrphanRows;
        protected internal int FWidowRows;
        protected internal bool NewData;
        protected internal double SaveLastBottom;
        protected internal double SaveLastTop;
        protected internal double SavePriorTop;
        protected internal int SaveRegionColumn;
    }
}
