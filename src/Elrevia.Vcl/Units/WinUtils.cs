using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The WinUtils unit, which units run first through RunClassConstructor; it has no globals.</summary>
    [TUnitName("Elrevia.Vcl.WinUtils")]
    public sealed partial class WinUtils {
        static WinUtils() { }
    }
}
