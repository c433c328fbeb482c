using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when a file could not be opened.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public class EFOpenError : EStreamError {
        public EFOpenError() { }
        public EFOpenError(string Message) : base(Message) { }
        public EFOpenError(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
}
