/*
 * Handler signature for a context popup; Handled is passed by reference.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Controls")]
    public delegate void TContextPopupEvent(object Sender, TPoint MousePos, ref bool Handled);
}
