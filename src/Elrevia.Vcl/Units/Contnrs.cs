using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The Contnrs unit class; its class TObjectList is Elrevia.Vcl.TObjectList.</summary>
    [TUnitName("Elrevia.Vcl.Contnrs")]
    public sealed class Contnrs {
    }
}
