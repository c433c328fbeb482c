/*
 * Handler type told that an item moved from FromIndex to ToIndex.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Grids")]
    public delegate void TMovedEvent(object Sender, int FromIndex, int ToIndex);
}
