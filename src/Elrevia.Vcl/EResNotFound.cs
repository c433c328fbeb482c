using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when a resource asked for by name is not in the module.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public class EResNotFound : Exception {
        public EResNotFound(string Message) : base(Message) { }
    }
}
