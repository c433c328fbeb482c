/*
 * Unit class whose static constructor makes the StdCtrls unit's class constructor run before this
 * unit is used.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The CheckLst unit.</summary>
    public sealed partial class CheckLst {
        static CheckLst() {
            RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
        }
    }
}
