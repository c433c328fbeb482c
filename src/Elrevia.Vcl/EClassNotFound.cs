using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when a form file names a class nobody registered.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public class EClassNotFound : EFilerError {
        public EClassNotFound() { }
        public EClassNotFound(string Message) : base(Message) { }
        public EClassNotFound(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
}
