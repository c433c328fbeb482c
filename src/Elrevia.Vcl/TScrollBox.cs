/*
 * Wraps a WinForms Panel with AutoScroll turned on, so the panel itself scrolls any child controls
 * that lie outside it. The two TControlScrollBar objects are built over that same panel, one for
 * each direction. BorderStyle maps onto only two panel styles. ScrollInView asks the panel to
 * scroll a child's window into sight.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A container that scrolls its contents with its two scroll bars.</summary>
    [TUnitName("Elrevia.Vcl.Forms")]
    public class TScrollBox : TWinControl {
        readonly TControlScrollBar FHorzScrollBar, FVertScrollBar;

        public TScrollBox(Component AOwner) : base(AOwner) {
            ControlStyle |= TControlStyle.csAcceptsControls;
            // The default size is 185 by 41.
            SetBounds(0, 0, 185, 41);
            TabStop = false;
            Scroller.AutoScroll = true;
            Scroller.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            FHorzScrollBar = new TControlScrollBar(Scroller, true);
            FVertScrollBar = new TControlScrollBar(Scroller, false);
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new System.Windows.Forms.Panel();
        }

        internal System.Windows.Forms.Panel Scroller { get { return (System.Windows.Forms.Panel)FWindow; } }

        public TControlScrollBar HorzScrollBar { get { return FHorzScrollBar; } }
        public TControlScrollBar VertScrollBar { get { return FVertScrollBar; } }

        public TBorderStyle BorderStyle {
            // Any panel style other than None reads back as bsSingle. Any value other than bsNone
            // is written as Fixed3D.
            get { return Scroller.BorderStyle == System.Windows.Forms.BorderStyle.None ? TBorderStyle.bsNone : TBorderStyle.bsSingle; }
            set { Scroller.BorderStyle = value == TBorderStyle.bsNone ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
        }

        public void ScrollInView(TControl AControl) {
            Scroller.ScrollControlIntoView(AControl.Window);
        }
    }
}
