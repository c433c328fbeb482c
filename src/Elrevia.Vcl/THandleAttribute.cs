using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Marks a value that holds a Windows handle (written [Elrevia.Vcl.THandle] on P/Invoke parameters and returns).</summary>
    [TUnitName("Elrevia.Vcl.Windows")]
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class THandleAttribute : Attribute {
    }
}
