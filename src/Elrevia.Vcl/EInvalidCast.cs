using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when an object is not of the expected class.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public class EInvalidCast : Exception {
        public EInvalidCast() { }
        public EInvalidCast(string Message) : base(Message) { }
        public EInvalidCast(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
}
