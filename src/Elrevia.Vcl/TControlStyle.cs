/*
 * A flag set of a control's style bits. Each of its 18 members is a distinct power of two from 1
 * to 131072, so any combination fits in one int and a flag is tested with bitwise AND.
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
    public enum TControlStyle {
        csAcceptsControls = 1, csCaptureMouse = 2, csDesignInteractive = 4, csClickEvents = 8, csFramed = 16,
        csSetCaption = 32, csOpaque = 64, csDoubleClicks = 128, csFixedWidth = 256, csFixedHeight = 512,
        csNoDesignVisible = 1024, csReplicatable = 2048, csNoStdEvents = 4096, csDisplayDragImage = 8192,
        csReflector = 16384, csActionClient = 32768, csMenuEvents = 65536, csNeedsBorderPaint = 131072
    }
}
