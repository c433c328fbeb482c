using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The third parameter of the CreateNew constructors (no form file is read).</summary>
    [TUnitName("Elrevia.Vcl.Forms")]
    public enum __n42ae3995bb5a27f8201ec102 { Default, wwDisk }
}
