/*
 * Handler called when a drag ends over Target at X, Y.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Controls")]
    public delegate void TEndDragEvent(object Sender, object Target, int X, int Y);
}
