using System;
using System.Runtime.CompilerServices;

namespace Elrevia.Vcl.Units {
    /// <summary>The ExtDlgs unit: the picture file dialogs.</summary>
    public sealed partial class ExtDlgs {
        static ExtDlgs() {
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
        }
    }
}
