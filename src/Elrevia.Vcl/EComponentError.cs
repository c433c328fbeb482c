using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when a component name is invalid or taken.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public class EComponentError : Exception {
        public EComponentError() { }
        public EComponentError(string Message) : base(Message) { }
        public EComponentError(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
}
