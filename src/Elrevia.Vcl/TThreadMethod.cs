using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A method that TThread.Synchronize runs.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public delegate void TThreadMethod();
}
