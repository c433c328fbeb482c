/*
 * Cell editor style in a grid: plain, ellipsis button, or pick list.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Grids")]
    public enum TEditStyle { esSimple, esEllipsis, esPickList }
}
