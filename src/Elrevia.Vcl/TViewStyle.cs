/*
 * Four display styles, from icons to report, tagged with the ComCtrls unit name.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public enum TViewStyle { vsIcon, vsSmallIcon, vsList, vsReport }
}
