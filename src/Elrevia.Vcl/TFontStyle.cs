using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>One font style by its ordinal; the set TFontStyles holds 1 shl ordinal.</summary>
    [TUnitName("Elrevia.Vcl.Graphics")]
    public enum TFontStyle { fsBold, fsItalic, fsUnderline, fsStrikeOut }
}
