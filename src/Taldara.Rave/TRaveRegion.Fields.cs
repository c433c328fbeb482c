/*
 * Declares TRaveRegion's print state: column settings, the current band search and its saved
 * stack, the band to replace and to restart with, and the print position. PrintAll resets PrintTop
 * and FTopOfRegion at the start of each pass.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveRegion's methods work on.</summary>
    public partial class TRaveRegion
    {
        protected internal TBandSearchRec BandSearchRec;
        protected internal TRaveStackList BandSearchSave;
        protected internal double FColumnSpacing;
        protected internal int FColumns;
        protected internal int FCurrentColumn;
        protected internal TRaveBand FReplaceBand;
        protected internal TRaveBandStyle FReplaceBandStyle;
        protected internal bool FRestarting;
        protected internal bool FTopOfRegion;
        protected internal bool ForceRestart;
        protected internal TBandPrintLoc PrintLoc;
        protected internal TBandPrintOcc PrintOcc;
        protected internal double PrintTop;
        /// <summary>
        /// While this is set, PrintAll begins its pass with PrintOcc set to poNewPage and
        /// FRestarting set to false.
        /// </summary>
        protected internal TRaveBand RestartBand;
        protected internal TBandPrintLoc RestartLoc;
        protected internal double SavePrintTop;
    }
}
