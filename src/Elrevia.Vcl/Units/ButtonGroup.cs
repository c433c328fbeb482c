/*
 * Static constructor here forces the Controls unit's class constructor to run first.
 */
using System;
using System.Runtime.CompilerServices;

namespace Elrevia.Vcl.Units {
    /// <summary>The ButtonGroup unit.</summary>
    public sealed partial class ButtonGroup {
        static ButtonGroup() {
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
        }
    }
}
