using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>How one axis of a grid lies on screen: line width, fixed and grid boundaries, visible cells.</summary>
    [TUnitName("Elrevia.Vcl.Grids")]
    public struct TGridAxisDrawInfo {
        public int EffectiveLineWidth;
        public int FixedBoundary;
        public int GridBoundary;
        public int GridExtent;
        public int LastFullVisibleCell;
        public int FullVisBoundary;
        public int FixedCellCount;
        public int FirstGridCell;
        public int GridCellCount;
    }
}
