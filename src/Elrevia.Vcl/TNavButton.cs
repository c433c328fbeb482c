/*
 * Navigator button that can auto-repeat while held and draws a focus rectangle when it is the
 * navigator's focused button. Pressing a button styled with nsAllowTimer starts a 400 ms timer.
 * Each expiry shortens the interval to 100 ms and clicks again while the button stays down with
 * mouse capture; releasing the mouse disables the timer. The timer is created on first need and
 * freed in Destroy before base teardown.
 */
using System;

namespace Elrevia.Vcl
{
    using System.ComponentModel;
    using Elrevia.Delphi;
    using Elrevia.Vcl.Units;

    [TUnitName("Elrevia.Vcl.DBCtrls")]
    public  class TNavButton : TSpeedButton
    {
        internal TNavigateBtn FIndex;
        internal TNavButtonStyle FNavStyle;
        internal TTimer FRepeatTimer;
        /// <summary>
        /// The first expiry switches to the faster 100 ms repeat. If Click throws, the timer is
        /// stopped before rethrowing, so a failing action is not retried every 100 ms.
        /// </summary>
        internal void  TimerExpired(object Sender)
        {
            FRepeatTimer.Interval = 100;
            if (FState == TButtonState.bsDown
                && MouseCapture)
            {
                try
                {
                    Click();
                }
                catch (Exception)
                {
                    FRepeatTimer.Enabled = false;
                    throw;
                }
            }
        }

        /// <summary>
        /// The rectangle is drawn only while the parent navigator holds window focus and this
        /// button's index is its FocusedButton. It is inset 3 pixels, and shifted 1 pixel when
        /// pressed so it follows the sunken face.
        /// </summary>
        protected internal override void  Paint()
        {
            base.Paint();
            if (Windows.GetFocus() == Parent.Handle
                && @FIndex == ((TDBNavigator)Parent).FocusedButton)
            {
                 TRect R = Units.Types.Bounds(0, 0, Width, Height);
                Windows.InflateRect(ref R, - 3, - 3);
                if (FState == TButtonState.bsDown)
                    Units.Types.OffsetRect(ref R, 1, 1);
                Canvas.Brush.Style = TBrushStyle.bsSolid;
                Font.Color = TColor.clBtnShadow;
                Windows.DrawFocusRect(Canvas.Handle, ref R);
            }
        }

        protected internal override void  MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            base.MouseDown(Button, Shift, X, Y);
            // The timer is reused across presses; only its handler, interval and enabled state are
            // reset each time.
            if ((FNavStyle & TNavButtonStyle.nsAllowTimer) != 0)
            {
                if (FRepeatTimer == null)
                    FRepeatTimer = new TTimer(this);
                FRepeatTimer.OnTimer = TimerExpired;
                FRepeatTimer.Interval = 400;
                FRepeatTimer.Enabled = true;
            }
        }

        protected internal override void  MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            base.MouseUp(Button, Shift, X, Y);
            if (FRepeatTimer != null)
                FRepeatTimer.Enabled = false;
        }

        public override void  Destroy()
        {
            if (!Disposed_)
            {
                if (FRepeatTimer != null)
                {
                    System.Object Temp = FRepeatTimer;
                    {
                        SysUtils.FreeAndNil(ref Temp);
                        FRepeatTimer = (TTimer)Temp;
                    }

                }
                base.Destroy();
                Disposed_ = true;
            }
        }
        [Browsable(false)]        
        public  TNavButtonStyle NavStyle
        {
            get { TNavButtonStyle result = FNavStyle; return result; }
            set  { FNavStyle = value; }
        }
        [Browsable(false)]        
        public  TNavigateBtn Index
        {
            get { TNavigateBtn result = FIndex; return result; }
            set  { FIndex = value; }
        }

        public TNavButton(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
}
