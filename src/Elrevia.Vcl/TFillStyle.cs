using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>How FloodFill spreads: over the area of the given colour (fsSurface) or up to a border of it (fsBorder).</summary>
    [TUnitName("Elrevia.Vcl.Graphics")]
    public enum TFillStyle { fsSurface, fsBorder }
}
