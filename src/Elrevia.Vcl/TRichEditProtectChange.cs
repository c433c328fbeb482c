/*
 * A handler signature whose ref AllowChange carries the handler's answer for StartPos..EndPos.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public delegate void TRichEditProtectChange(object Sender, int StartPos, int EndPos, ref bool AllowChange);
}
