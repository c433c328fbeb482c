using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when a stream could not read, write or open.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public class EStreamError : Exception {
        public EStreamError() { }
        public EStreamError(string Message) : base(Message) { }
        public EStreamError(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
}
