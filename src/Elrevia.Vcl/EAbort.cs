using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when raised by SysUtils.Abort; handlers pass it by silently.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public class EAbort : Exception {
        public EAbort() { }
        public EAbort(string Message) : base(Message) { }
        public EAbort(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
}
