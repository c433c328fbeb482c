using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when a list index or operation is out of range.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public class EListError : Exception {
        public EListError() { }
        public EListError(string Message) : base(Message) { }
        public EListError(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
}
