/*
 * Bit flags that combine: rfReplaceAll | rfIgnoreCase gives 3.
 */
using System;
using Elrevia.Delphi;
namespace Elrevia.Vcl {
    /// <summary>The options of SysUtils.StringReplace.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    [Flags]
    public enum TReplaceFlags {
        rfReplaceAll = 1,
        rfIgnoreCase = 2
    }
}
