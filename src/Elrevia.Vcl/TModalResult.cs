/*
 * Wraps an int as a modal result with named constants from mrNone (0) to mrYesToAll (10). Implicit
 * conversions in both directions let it be compared with, and assigned from, plain ints, and
 * ToString prints the number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A modal result: mrOk ... mrYesToAll; it converts to and from the int the code compares with.</summary>
    [TUnitName("Elrevia.Vcl.Controls")]
    public struct TModalResult {
        /// <summary>
        /// default(TModalResult) has FValue 0, the same value as mrNone.
        /// </summary>
        readonly int FValue;

        public TModalResult(int AValue) {
            FValue = AValue;
        }

        public static readonly TModalResult mrNone = new TModalResult(0);
        public static readonly TModalResult mrOk = new TModalResult(1);
        public static readonly TModalResult mrCancel = new TModalResult(2);
        public static readonly TModalResult mrAbort = new TModalResult(3);
        public static readonly TModalResult mrRetry = new TModalResult(4);
        public static readonly TModalResult mrIgnore = new TModalResult(5);
        public static readonly TModalResult mrYes = new TModalResult(6);
        public static readonly TModalResult mrNo = new TModalResult(7);
        public static readonly TModalResult mrAll = new TModalResult(8);
        public static readonly TModalResult mrNoToAll = new TModalResult(9);
        public static readonly TModalResult mrYesToAll = new TModalResult(10);

        /// <summary>
        /// Comparisons such as r == TModalResult.mrOk work through this conversion, since the
        /// struct defines no equality operator of its own.
        /// </summary>
        public static implicit operator int(TModalResult Value) {
            return Value.FValue;
        }

        /// <summary>
        /// Any int converts, not only 0..10: 42 gives a result whose ToString is "42" and that
        /// matches none of the named constants.
        /// </summary>
        public static implicit operator TModalResult(int Value) {
            return new TModalResult(Value);
        }

        public override string ToString() {
            return FValue.ToString();
        }
    }
}
