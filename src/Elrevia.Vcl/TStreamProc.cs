using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Reads or writes a binary property that DefineBinaryProperty declared.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public delegate void TStreamProc(TStream Stream);
}
