using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when a form file holds what the reader cannot take.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public class EReadError : EFilerError {
        public EReadError() { }
        public EReadError(string Message) : base(Message) { }
        public EReadError(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
}
