/*
 * Handler called when a dragged object is dropped at X, Y.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Controls")]
    public delegate void TDragDropEvent(object Sender, object Source, int X, int Y);
}
