/*
 * Flags for the sides of a control anchored to its parent; the powers of two combine, so akLeft |
 * akTop is 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Controls")]
    [Flags]
    public enum TAnchors { akLeft = 1, akTop = 2, akRight = 4, akBottom = 8 }
}
