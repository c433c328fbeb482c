using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A splitter: dragging it resizes the control aligned on its side.</summary>
    [TUnitName("Elrevia.Vcl.ExtCtrls")]
    public class TSplitter : TGraphicControl {
        TControl FControl;
        int FDownPos, FStartSize;
        public bool Beveled;
        public int MinSize = 30;
        public bool AutoSnap = true;
        public TResizeStyle ResizeStyle = TResizeStyle.rsPattern;
        public TNotifyEvent OnMoved { get; set; }

        public TSplitter(Component AOwner) : base(AOwner) {
            SetBounds(0, 0, 3, 100);
            Align = TAlign.alLeft;
            Cursor = TCursor.crHSplit;
        }

        bool Vertical { get { return Align == TAlign.alTop || Align == TAlign.alBottom; } }

        /// <summary>The control aligned the same way just before the splitter.</summary>
        TControl FindControl() {
            if (Parent == null) {
                return null;
            }
            foreach (TControl control in Parent.Controls) {
                if (control == this || !control.Visible || control.Align != Align) continue;
                switch (Align) {
                    case TAlign.alLeft: if (control.Left + control.Width == Left) return control; break;
                    case TAlign.alRight: if (control.Left == Left + Width) return control; break;
                    case TAlign.alTop: if (control.Top + control.Height == Top) return control; break;
                    case TAlign.alBottom: if (control.Top == Top + Height) return control; break;
                }
            }
            return null;
        }

        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y) {
            base.MouseDown(Button, Shift, X, Y);
            if (Button == TMouseButton.mbLeft) {
                FControl = FindControl();
                FDownPos = Vertical ? Y : X;
                FStartSize = FControl == null ? 0 : Vertical ? FControl.Height : FControl.Width;
            }
        }

        protected internal override void MouseMove(TShiftState Shift, int X, int Y) {
            base.MouseMove(Shift, X, Y);
            if (FControl != null && (Shift & TShiftState.ssLeft) != 0) {
                int delta = (Vertical ? Y : X) - FDownPos;
                if (Align == TAlign.alRight || Align == TAlign.alBottom) delta = -delta;
                int size = Math.Max(MinSize, FStartSize + delta);
                if (Vertical) FControl.Height = size; else FControl.Width = size;
                FStartSize = size;
            }
        }

        protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y) {
            base.MouseUp(Button, Shift, X, Y);
            if (FControl != null) {
                FControl = null;
                if (OnMoved != null) OnMoved(this);
            }
        }

        protected internal override void Paint() {
            Canvas.FillRect(ClientRect);
        }
    }
}
