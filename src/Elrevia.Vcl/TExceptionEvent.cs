/*
 * Handler called with an exception the application caught.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Forms")]
    public delegate void TExceptionEvent(object Sender, Exception E);
}
