using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>What happened to a component that Notification reports.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public enum TOperation { opInsert, opRemove }
}
