/*
 * Declares a two-value enumeration for left or right justification.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Classes")]
    public enum TLeftRight { taLeftJustify, taRightJustify }
}
