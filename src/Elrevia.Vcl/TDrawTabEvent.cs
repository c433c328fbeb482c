/*
 * Handler that paints the tab at TabIndex; Active marks the selected tab.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public delegate void TDrawTabEvent(TCustomTabControl Control, int TabIndex, TRect Rect, bool Active);
}
