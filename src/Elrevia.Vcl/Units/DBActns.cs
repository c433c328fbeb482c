using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The DBActns unit: the dataset actions (TDataSetAction and its ten kinds).</summary>
    public sealed partial class DBActns {
        static DBActns() {
            RuntimeHelpers.RunClassConstructor(typeof(ActnList).TypeHandle);
        }
    }
}
