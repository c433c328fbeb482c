/*
 * Spin unit holder whose static constructor forces the Controls class's static constructor to run
 * first.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The Spin unit.</summary>
    public sealed partial class Spin {
        static Spin() {
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
        }
    }
}
