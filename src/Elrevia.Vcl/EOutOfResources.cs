using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when a system resource could not be had.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public class EOutOfResources : Exception {
        public EOutOfResources() { }
        public EOutOfResources(string Message) : base(Message) { }
        public EOutOfResources(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
}
