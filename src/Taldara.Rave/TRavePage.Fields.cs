/*
 * Declares TRavePage's state: paper size, bin, orientation, width and height, grid settings, a
 * goto page and mode, a designer and a storage control.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRavePage's methods work on.</summary>
    public partial class TRavePage
    {
        protected internal int FBin;
        protected internal string FBinCustom;
        /// <summary>
        /// Typed as the abstract TRaveDesigner, so the page reaches the designer only through its
        /// conversion, selection and pip calls.
        /// </summary>
        protected internal TRaveDesigner FDesigner;
        protected internal bool FGlobal;
        protected internal TGotoMode FGotoMode;
        protected internal TRavePage FGotoPage;
        protected internal int FGridLines;
        protected internal double FGridSpacing;
        protected internal TOrientation FOrientation;
        protected internal double FPageHeight;
        protected internal double FPageWidth;
        protected internal int FPaperSize;
        protected internal TWinControl FStorage;
        protected internal bool FWasteFit;
    }
}
