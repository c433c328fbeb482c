using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Controls")]
    public delegate void TStartDockEvent(object Sender, ref object DragObject);
}
