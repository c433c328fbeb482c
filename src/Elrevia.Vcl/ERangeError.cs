using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when a value is out of range.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public class ERangeError : Exception {
        public ERangeError() { }
        public ERangeError(string Message) : base(Message) { }
        public ERangeError(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
}
