/*
 * Unit class whose static constructor makes the Controls unit's class constructor run before this
 * unit is used.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The ComCtrls unit.</summary>
    public sealed partial class ComCtrls {
        static ComCtrls() {
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
        }
    }
}
