using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>What happened to a TList item (TList.Notify).</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public enum TListNotification { lnAdded, lnExtracted, lnDeleted }
}
