/*
 * Derives straight from Exception; the three constructors (none, message, message plus inner
 * exception) hand their arguments to the base unchanged.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when a variant cannot be converted.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public class EVariantError : Exception {
        public EVariantError() { }
        public EVariantError(string Message) : base(Message) { }
        public EVariantError(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
}
