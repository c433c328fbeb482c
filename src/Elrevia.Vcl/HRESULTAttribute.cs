using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Marks a value that is a COM result code (written [return: Elrevia.Vcl.HRESULT] on P/Invoke returns).</summary>
    [TUnitName("Elrevia.Vcl.ActiveX")]
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class HRESULTAttribute : Attribute {
    }
}
