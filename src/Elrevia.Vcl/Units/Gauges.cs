/*
 * Its static constructor runs the Controls unit's initialization before the Gauges unit is first
 * used.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The Gauges unit.</summary>
    public sealed partial class Gauges {
        static Gauges() {
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
        }
    }
}
