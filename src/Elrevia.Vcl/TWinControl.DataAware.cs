using System;
using System.Collections.Generic;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// The members of TWinControl the data-aware controls name: painting the window's children on a device
    /// context, the tab order walk, and the right-to-left extended style.
    /// </summary>
    public partial class TWinControl {
        /// <summary>Paints the window for a WM_PAINT message: the window's own painting, which calls PaintWindow.</summary>
        public void PaintHandler(ref TWMPaint Message) {
            object message = new TMessage(Message.Msg, Message.DC, Message.PaintStruct);
            DefaultHandler(ref message);
        }

        TCanvas FPaintCanvas;

        /// <summary>Paints the window through PaintWindow on a device context over Graphics (the window's paint).</summary>
        internal void PaintWindowFrom(System.Drawing.Graphics Graphics) {
            FPaintCanvas = FPaintCanvas ?? new TCanvas();
            FPaintCanvas.Graphics = Graphics;
            try {
                PaintWindow(FPaintCanvas.Handle);
            } finally {
                FPaintCanvas.Graphics = null;
            }
        }

        /// <summary>
        /// Draws the control and its children at (X, Y) on the canvas the device context DC stands for, with
        /// csPaintCopy set while they draw: data controls then draw the field of their link's active record.
        /// </summary>
        public void PaintTo(IntPtr DC, int X, int Y) {
            TCanvas canvas = TCanvas.FromHandle(DC);
            if (canvas == null || FWindow.Width <= 0 || FWindow.Height <= 0) {
                return;
            }
            System.Drawing.Graphics graphics = canvas.Graphics;
            System.Drawing.Drawing2D.GraphicsState state = graphics.Save();
            ControlState |= TControlState.csPaintCopy;
            try {
                graphics.TranslateTransform(X, Y);
                PaintCopy(graphics);
                foreach (TControl child in FControls.FindAll(c => c.Visible)) {
                    if (child is TWinControl) {
                        ((TWinControl)child).PaintTo(DC, child.Left, child.Top);
                    } else if (child is TGraphicControl) {
                        System.Drawing.Drawing2D.GraphicsState childState = graphics.Save();
                        child.ControlState |= TControlState.csPaintCopy;
                        graphics.TranslateTransform(child.Left, child.Top);
                        ((TGraphicControl)child).PaintFrom(graphics);
                        child.ControlState &= ~TControlState.csPaintCopy;
                        graphics.Restore(childState);
                    }
                }
            } finally {
                ControlState &= ~TControlState.csPaintCopy;
                graphics.Restore(state);
            }
        }

        /// <summary>Draws the window itself, without its children, at the origin of Graphics for PaintTo.</summary>
        protected internal virtual void PaintCopy(System.Drawing.Graphics Graphics) {
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(FWindow.Width, FWindow.Height)) {
                FWindow.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height));
                Graphics.DrawImage(bitmap, 0, 0);
            }
        }

        /// <summary>Draws a sunken edit box holding Text, with a drop-down button when Button, for PaintCopy.</summary>
        internal void PaintEditCopy(System.Drawing.Graphics Graphics, string Text, bool Button) {
            System.Drawing.Rectangle r = new System.Drawing.Rectangle(0, 0, FWindow.Width, FWindow.Height);
            Graphics.FillRectangle(System.Drawing.SystemBrushes.Window, r);
            System.Windows.Forms.ControlPaint.DrawBorder3D(Graphics, r, System.Windows.Forms.Border3DStyle.Sunken);
            if (Button) {
                System.Windows.Forms.ControlPaint.DrawComboButton(Graphics, r.Width - 18, 2, 16, r.Height - 4, System.Windows.Forms.ButtonState.Normal);
            }
            System.Windows.Forms.TextRenderer.DrawText(Graphics, Text, FWindow.Font, System.Drawing.Rectangle.Inflate(r, -3, -2),
                System.Drawing.SystemColors.WindowText, System.Windows.Forms.TextFormatFlags.VerticalCenter | System.Windows.Forms.TextFormatFlags.SingleLine);
        }

        /// <summary>Puts the windowed children's tab orders in a row from 0 in their present order.</summary>
        protected internal void FixupTabList() {
            List<TControl> children = FControls.FindAll(c => c is TWinControl);
            children.Sort((a, b) => ((TWinControl)a).TabOrder.CompareTo(((TWinControl)b).TabOrder));
            for (int i = 0; i < children.Count; i++) {
                ((TWinControl)children[i]).TabOrder = i;
            }
        }

        /// <summary>The control after (or before) CurControl in this control's tab order, wrapping round; null if none.</summary>
        protected internal TWinControl FindNextControl(TWinControl CurControl, bool GoForward, bool CheckTabStop, bool CheckParent) {
            TList list = new TList();
            GetTabOrderList(list);
            int count = list.Count;
            if (count == 0) {
                return null;
            }
            int start = list.IndexOf(CurControl);
            if (start < 0) {
                start = GoForward ? count - 1 : 0;
            }
            int i = start;
            do {
                i = GoForward ? (i + 1) % count : (i + count - 1) % count;
                TWinControl control = (TWinControl)list[i];
                if (control != CurControl && control.CanFocus() && (!CheckTabStop || control.TabStop)
                    && (!CheckParent || control.Parent == this)) {
                    return control;
                }
            } while (i != start);
            return null;
        }

        /// <summary>Adds the right-to-left reading extended style when the control reads right to left.</summary>
        public void AddBiDiModeExStyle(ref uint ExStyle) {
            if (UseRightToLeftAlignment()) {
                ExStyle |= 0x1000 | 0x2000; // WS_EX_RIGHT | WS_EX_RTLREADING
            }
        }
    }
}
