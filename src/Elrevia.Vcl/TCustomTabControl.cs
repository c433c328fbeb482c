/*
 * Wraps a WinForms TabControl. Selection changes reach OnChange through the virtual Change, and in
 * owner-draw mode each DrawItem event lends its Graphics to the shared Canvas while DrawTab paints
 * one tab.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A row of tabs over a client area; with OwnerDraw set each tab is painted by OnDrawTab through Canvas.</summary>
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public class TCustomTabControl : TWinControl {
        readonly TCanvas FCanvas = new TCanvas();
        bool FOwnerDraw;
        public TDrawTabEvent OnDrawTab { get; set; }
        public TNotifyEvent OnChange { get; set; }

        static TCustomTabControl() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.ComCtrls).TypeHandle);
        }

        public TCustomTabControl(Component AOwner) : base(AOwner) {
            SetBounds(0, 0, 289, 193);
            TabStop = true;
            ControlStyle |= TControlStyle.csAcceptsControls;
            // WinForms raises DrawItem only in an owner-draw mode, which OwnerDraw turns on.
            Tabs.DrawItem += delegate(object s, System.Windows.Forms.DrawItemEventArgs e) {
                // The canvas draws on this event's Graphics only for the length of the call;
                // finally clears it so no later drawing goes through a surface that belongs to one
                // event.
                FCanvas.Graphics = e.Graphics;
                try {
                    // Font and brush colour are reset for each tab, so changes a handler makes
                    // don't carry over to the next tab.
                    FCanvas.Font = Font;
                    FCanvas.Brush.Color = Color;
                    System.Drawing.Rectangle r = e.Bounds;
                    DrawTab(e.Index, new TRect(r.Left, r.Top, r.Right, r.Bottom), e.Index == Tabs.SelectedIndex);
                } finally {
                    FCanvas.Graphics = null;
                }
            };
            Tabs.SelectedIndexChanged += delegate { Change(); };
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new System.Windows.Forms.TabControl();
        }

        internal System.Windows.Forms.TabControl Tabs { get { return (System.Windows.Forms.TabControl)FWindow; } }

        public TCanvas Canvas { get { return FCanvas; } }

        public bool OwnerDraw {
            get { return FOwnerDraw; }
            set {
                FOwnerDraw = value;
                Tabs.DrawMode = value ? System.Windows.Forms.TabDrawMode.OwnerDrawFixed : System.Windows.Forms.TabDrawMode.Normal;
            }
        }

        /// <summary>Paints one tab: OnDrawTab, or the caption on the brush when nothing handles it.</summary>
        protected internal virtual void DrawTab(int TabIndex, TRect Rect, bool Active) {
            if (OnDrawTab != null) {
                OnDrawTab(this, TabIndex, Rect, Active);
            } else {
                FCanvas.FillRect(Rect);
                // The caption is inset 4 pixels from the left and 2 from the top of the tab's
                // bounds.
                FCanvas.TextOut(Rect.Left + 4, Rect.Top + 2, Tabs.TabPages[TabIndex].Text);
            }
        }

        /// <summary>
        /// Virtual, so a subclass can react to tab changes before OnChange or instead of it.
        /// </summary>
        protected internal virtual void Change() {
            if (OnChange != null) {
                OnChange(this);
            }
        }
    }
}
