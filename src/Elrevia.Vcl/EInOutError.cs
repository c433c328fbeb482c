/*
 * Derives straight from Exception, outside the EStreamError family; each constructor passes its
 * message and inner exception to the base.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when a file operation failed.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public class EInOutError : Exception {
        public EInOutError() { }
        public EInOutError(string Message) : base(Message) { }
        public EInOutError(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
}
