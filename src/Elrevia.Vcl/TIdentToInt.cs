using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Maps a constant's name in a form file (clRed, crHourGlass ...) to its number; false when it is not one of them.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public delegate bool TIdentToInt(string Ident, ref int Int);
}
