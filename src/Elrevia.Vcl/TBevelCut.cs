/*
 * Names the four bevel cuts a control edge can have: none, lowered, raised and space.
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
    public enum TBevelCut { bvNone, bvLowered, bvRaised, bvSpace }
}
