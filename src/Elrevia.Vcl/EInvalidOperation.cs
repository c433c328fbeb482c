using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when an operation is not valid in the current state.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public class EInvalidOperation : Exception {
        public EInvalidOperation() { }
        public EInvalidOperation(string Message) : base(Message) { }
        public EInvalidOperation(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
}
