using System;
using System.Runtime.CompilerServices;

namespace Elrevia.Vcl.Units {
    /// <summary>The ValEdit unit (the value list editor).</summary>
    public sealed partial class ValEdit {
        static ValEdit() {
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
        }
    }
}
