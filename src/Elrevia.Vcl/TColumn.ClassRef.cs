/*
 * Gives TColumn a class reference object that hands TColumn's runtime type handle to its base
 * class.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    public partial class TColumn {
        /// <summary>TColumn's class reference: TDBGridColumns makes its columns from it.</summary>
        public class MetaTColumn : __na21253d601aa31a4612b438b {
            /// <summary>
            /// A single shared instance, created when the class's static fields are first
            /// initialized.
            /// </summary>
            public static readonly MetaTColumn Instance = new MetaTColumn(typeof(TColumn).TypeHandle);

            public MetaTColumn(RuntimeTypeHandle ATypeHandle) : base(ATypeHandle) {
            }
        }
    }
}
