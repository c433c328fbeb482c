using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when a TBits index is out of range.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public class EBitsError : Exception {
        public EBitsError() { }
        public EBitsError(string Message) : base(Message) { }
        public EBitsError(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
}
