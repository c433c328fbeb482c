using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The line break AdjustLineBreaks writes: LF alone or CR/LF.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public enum TTextLineBreakStyle : byte { tlbsLF, tlbsCRLF }
}
