using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>One message-dialog button; its ordinal is its bit in TMsgDlgButtons.</summary>
    [TUnitName("Elrevia.Vcl.Dialogs")]
    public enum TMsgDlgBtn { mbYes, mbNo, mbOK, mbCancel, mbAbort, mbRetry, mbIgnore, mbAll, mbNoToAll, mbYesToAll, mbHelp }
}
