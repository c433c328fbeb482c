using Elrevia.Delphi;
namespace Elrevia.Vcl {
    /// <summary>The number layouts FloatToStrF and CurrToStrF write (SysUtils).</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public enum TFloatFormat {
        ffGeneral,
        ffExponent,
        ffFixed,
        ffNumber,
        ffCurrency
    }
}
