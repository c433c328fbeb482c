using Elrevia.Delphi;
namespace Elrevia.Vcl {
    /// <summary>A moment as milliseconds since midnight (Time) and days since 1 January of year 1 plus one (Date).</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public struct TTimeStamp {
        public int Time;
        public int Date;
    }
}
