using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The handler of a plain event: Sender is the object that fires it.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public delegate void TNotifyEvent(object Sender);
}
