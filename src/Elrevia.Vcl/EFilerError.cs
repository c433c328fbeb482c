using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when a form file could not be read or written.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public class EFilerError : EStreamError {
        public EFilerError() { }
        public EFilerError(string Message) : base(Message) { }
        public EFilerError(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
}
