/*
 * Its static constructor makes sure the Controls unit is initialized before the Grids unit is
 * first used.
 */
using System;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The Grids unit.</summary>
    public sealed partial class Grids {
        static Grids() {
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
        }
    }
}
