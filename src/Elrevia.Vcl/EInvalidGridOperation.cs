using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised for an operation a grid cannot do.</summary>
    [TUnitName("Elrevia.Vcl.Grids")]
    public class EInvalidGridOperation : Exception {
        public EInvalidGridOperation(string Message) : base(Message) {
        }
    }
}
