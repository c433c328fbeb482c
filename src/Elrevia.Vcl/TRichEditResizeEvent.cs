/*
 * A handler signature that receives the sender and a TRect by value.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public delegate void TRichEditResizeEvent(object Sender, TRect Rect);
}
