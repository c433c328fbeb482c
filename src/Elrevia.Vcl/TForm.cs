/*
 * Gives the programs' forms a concrete class, with constructors that create a form from its form
 * file or bare, and two nested class references. Each reference is built from a type handle. It
 * creates instances of its InstanceType through Activator.CreateInstance, passing the owner and
 * the extra arguments so that the matching constructor runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The form class of the programs, with its class reference.</summary>
    [TUnitName("Elrevia.Vcl.Forms")]
    public class TForm : TCustomForm {
        /// <summary>The class reference of forms: creates a form with or without its form file.</summary>
        public class __n5b1e0a34e8ae09a62a0eb5a3 : __na21253d601aa31a4612b438b {
            /// <summary>TForm's own class reference, the parent of the programs' form references.</summary>
            public static __n5b1e0a34e8ae09a62a0eb5a3 __nb235c1e93c71e7796b98d39c = new __n5b1e0a34e8ae09a62a0eb5a3(typeof(TForm).TypeHandle);

            public __n5b1e0a34e8ae09a62a0eb5a3() {
            }

            public __n5b1e0a34e8ae09a62a0eb5a3(RuntimeTypeHandle ATypeHandle) : base(ATypeHandle) {
            }

            /// <summary>
            /// Reflection picks the constructor whose parameters match these three argument types,
            /// so InstanceType needs a public constructor taking an owner, an int and this flags
            /// type; TForm's CreateNew overloads supply one.
            /// </summary>
            public virtual object __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(Elrevia.Vcl.__n42ae3995bb5a27f8201ec102))] Elrevia.Vcl.__n42ae3995bb5a27f8201ec102 Flags) {
                return Activator.CreateInstance(InstanceType, new object[] { AOwner, Dummy, Flags });
            }

            /// <summary>
            /// Same as the overload above, but the flags are of TCustomForm's nested type, so the
            /// CreateNew overload taking that type is the one matched.
            /// </summary>
            public virtual object __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] TCustomForm.__n0be0df517a220723ab663310 Flags) {
                return Activator.CreateInstance(InstanceType, new object[] { AOwner, Dummy, Flags });
            }
        }

        /// <summary>The class reference under the name 019 uses.</summary>
        public class _Class : Elrevia.Delphi.System._Class {
            /// <summary>
            /// Default is the reference for TForm itself, built from TForm's type handle.
            /// </summary>
            public static _Class Default = new _Class(typeof(TForm).TypeHandle);

            public _Class() {
            }

            public _Class(RuntimeTypeHandle ATypeHandle) : base(ATypeHandle) {
            }

            public virtual object CreateOverride(Component AOwner) {
                // Calls the base implementation of __n44d8890f883820620ec58307, not this class's
                // override of it; the override calls back into CreateOverride, so going through it
                // would recurse without end.
                return base.__n44d8890f883820620ec58307(AOwner);
            }

            public virtual object CreateOverride(Component AOwner, int Dummy, TCreateParams Params) {
                // Needs InstanceType to have a public constructor taking an owner, an int and
                // TCreateParams.
                return Activator.CreateInstance(InstanceType, new object[] { AOwner, Dummy, Params });
            }

            /// <summary>
            /// Routes the base's creation call through CreateOverride, so a subclass that overrides
            /// CreateOverride changes how this reference creates forms.
            /// </summary>
            public override object __n44d8890f883820620ec58307(Component AOwner) {
                return CreateOverride(AOwner);
            }
        }

        public TForm(Component AOwner) : base(AOwner) {
        }

        [TIdentifier("CreateNew")]
        public TForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(Elrevia.Vcl.__n42ae3995bb5a27f8201ec102))] Elrevia.Vcl.__n42ae3995bb5a27f8201ec102 Flags) : base(AOwner, Dummy, Flags) {
        }

        [TIdentifier("CreateNew")]
        public TForm(Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 Flags) : base(AOwner, Dummy, Flags) {
        }

        /// <summary>
        /// Params is not passed on: this overload constructs like CreateNew with the default flags.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TForm(Component AOwner, int Dummy, TCreateParams Params) : base(AOwner, Dummy, __n42ae3995bb5a27f8201ec102.Default) {
        }
    }
}
