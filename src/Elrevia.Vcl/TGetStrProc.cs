using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Receives one string of a listing.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public delegate void TGetStrProc(string S);
}
