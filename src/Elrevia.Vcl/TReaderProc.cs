using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Reads a property that DefineProperty declared.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public delegate void TReaderProc(TReader Reader);
}
