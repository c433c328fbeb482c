using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when a file could not be created.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public class EFCreateError : EStreamError {
        public EFCreateError() { }
        public EFCreateError(string Message) : base(Message) { }
        public EFCreateError(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
}
