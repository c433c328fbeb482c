using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Receives each child that GetChildren lists.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public delegate void TGetChildProc(Component Child);
}
