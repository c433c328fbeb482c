/*
 * StdCtrls unit holder whose static constructor makes the Controls class run its static
 * constructor first, before StdCtrls is used.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The StdCtrls unit.</summary>
    public sealed partial class StdCtrls {
        static StdCtrls() {
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
        }
    }
}
