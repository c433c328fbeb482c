/*
 * A plain value struct of window settings that a control may adjust before its window is created:
 * caption, style bits, extended style bits, position and size, parent handle, a creation
 * parameter, and the window class with its name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The window-class settings a control may change before its window is made.</summary>
    [TUnitName("Elrevia.Vcl.Controls")]
    public struct TCreateParams {
        public string Caption;
        public uint Style;
        public uint ExStyle;
        public int X, Y, Width, Height;
        public IntPtr WndParent;
        public IntPtr Param;
        public TWndClass WindowClass;
        public string WinClassName;
    }
}
