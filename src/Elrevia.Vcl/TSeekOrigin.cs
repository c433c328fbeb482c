using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Where TStream.Seek counts from.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public enum TSeekOrigin { soBeginning, soCurrent, soEnd }
}
