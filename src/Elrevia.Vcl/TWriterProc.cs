using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Writes a property that DefineProperty declared.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public delegate void TWriterProc(TWriter Writer);
}
