using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The options of the print dialog (unit Dialogs).</summary>
    [Flags, TUnitName("Elrevia.Vcl.Dialogs")]
    public enum TPrintDialogOptions {
        poPrintToFile = 1, poPageNums = 2, poSelection = 4, poWarning = 8, poHelp = 16, poDisablePrintToFile = 32
    }
}
