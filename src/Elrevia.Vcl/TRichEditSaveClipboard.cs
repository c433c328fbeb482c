/*
 * A handler signature whose ref SaveClipboard carries the handler's answer back to the caller.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public delegate void TRichEditSaveClipboard(object Sender, int NumObjects, int NumChars, ref bool SaveClipboard);
}
