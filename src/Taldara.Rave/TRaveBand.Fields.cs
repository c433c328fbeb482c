/*
 * Declares TRaveBand's state: split and page-break flags, its band style and controller band,
 * grouping by a data view, key and event, a position mode with its value, a set of reprint
 * locations, and two header edges held as doubles.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveBand's methods work on.</summary>
    public partial class TRaveBand
    {
        protected internal double BandHeaderBottom;
        protected internal double BandHeaderTop;
        protected internal bool FAllowSplit;
        protected internal TRaveBandStyle FBandStyle;
        protected internal TRaveIterateBand FControllerBand;
        protected internal bool FDesignerHide;
        protected internal bool FDoSplit;
        protected internal bool FFinishNewPage;
        protected internal TRaveBaseDataView FGroupDataView;
        protected internal string FGroupKey;
        protected internal double FMinHeightLeft;
        protected internal TRaveStringEvent FOnGetGroup;
        /// <summary>
        /// FPositionMode and FPositionValue form a pair: an enum mode and the double value that
        /// goes with it.
        /// </summary>
        protected internal TBandPositionMode FPositionMode;
        protected internal double FPositionValue;
        protected internal TBandPrintLocSet FReprintLocs;
        protected internal bool FSaving;
        protected internal bool FStartNewPage;
        /// <summary>
        /// The group value is kept as a string, so group values are compared as text.
        /// </summary>
        protected internal string LastGroupValue;
        protected internal bool OnCurrPage;
    }
}
