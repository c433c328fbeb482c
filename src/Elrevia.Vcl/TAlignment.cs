/*
 * Lists the three horizontal alignments: left, right and centered.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Classes")]
    public enum TAlignment { taLeftJustify, taRightJustify, taCenter }
}
