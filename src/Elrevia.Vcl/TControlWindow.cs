/*
 * Hosts a TControl in a WinForms window. OnPaint hands the Graphics to the control's paint method
 * chosen by its kind, and WndProc passes each message, wrapped in a TMessage, to the control's
 * WndProc. FCurrent and FDefaultDone hold the message now in hand, so DefaultProc, reached from
 * the control's handling, can run the window's default processing on it. Both fields are saved and
 * restored around every call, so a message handled inside another leaves the outer one intact.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The window of controls that paint themselves: it hands painting and messages to its control.</summary>
    [TUnitName("Elrevia.Vcl.Controls")]
    public class TControlWindow : System.Windows.Forms.Control {
        readonly TControl FControl;
        System.Windows.Forms.Message FCurrent;
        bool FDefaultDone;

        public TControlWindow(TControl AControl) {
            FControl = AControl;
            SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint
                | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer | System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            // Only windowed controls can take the focus.
            SetStyle(System.Windows.Forms.ControlStyles.Selectable, AControl is TWinControl);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
            TCustomControl custom = FControl as TCustomControl;
            if (custom != null) {
                custom.PaintFrom(e.Graphics);
            }
            TGraphicControl graphic = FControl as TGraphicControl;
            if (graphic != null) {
                graphic.PaintFrom(e.Graphics);
            }
            TWinControl windowed = FControl as TWinControl;
            // A TCustomControl was already painted above, so PaintWindowFrom runs only for other
            // windowed controls.
            if (custom == null && windowed != null) {
                windowed.PaintWindowFrom(e.Graphics);
            }
            base.OnPaint(e);
        }

        protected override bool IsInputKey(System.Windows.Forms.Keys keyData) {
            // Every key, arrows and Tab included, reaches the control as input instead of moving
            // the focus.
            return true;
        }

        /// <summary>Messages go first to the control's message methods; those they leave take the window's own course.</summary>
        protected override void WndProc(ref System.Windows.Forms.Message m) {
            // A message sent while another is being handled re-enters here, so the outer message's
            // state is kept and restored in finally.
            System.Windows.Forms.Message previous = FCurrent;
            bool previousDone = FDefaultDone;
            FCurrent = m;
            FDefaultDone = false;
            try {
                TMessage message = new TMessage(m.Msg, m.WParam, m.LParam);
                // While the control is being destroyed, messages skip it and take only the
                // window's default course.
                if (FControl.Destroying) {
                    base.WndProc(ref m);
                    return;
                }
                FControl.WndProc(ref message);
                // If default processing never ran, the control's TMessage result is the answer;
                // otherwise FCurrent holds the result base.WndProc set, and it is copied back.
                if (!FDefaultDone) {
                    m.Result = message.Result;
                } else {
                    m = FCurrent;
                }
            } finally {
                FCurrent = previous;
                FDefaultDone = previousDone;
            }
        }

        /// <summary>The window's own processing of the message being handled.</summary>
        internal void DefaultProc() {
            // The guard makes later calls for the same message do nothing, so default processing
            // runs at most once per message.
            if (!FDefaultDone) {
                FDefaultDone = true;
                base.WndProc(ref FCurrent);
            }
        }
    }
}
