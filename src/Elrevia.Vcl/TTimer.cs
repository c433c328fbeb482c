/*
 * Wraps a WinForms timer that calls OnTimer with the TTimer as sender, every 1000 ms unless
 * Interval is changed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.ExtCtrls")]
    public class TTimer : Component {
        readonly System.Windows.Forms.Timer FTimer = new System.Windows.Forms.Timer();
        bool FEnabled = true;
        TNotifyEvent FOnTimer;

        public TTimer(Component AOwner) {
            TComponentHelper.Create(this, AOwner);
            FTimer.Interval = 1000;
            FTimer.Tick += delegate { if (FOnTimer != null) FOnTimer(this); };
        }

        void Update() {
            // The inner timer runs only when enabled, with an OnTimer handler and a positive
            // interval; each setter works this out again.
            FTimer.Enabled = FEnabled && FOnTimer != null && FTimer.Interval > 0;
        }

        public bool Enabled { get { return FEnabled; } set { FEnabled = value; Update(); } }
        /// <summary>
        /// Zero or negative values are ignored, and the previous interval is kept.
        /// </summary>
        public int Interval { get { return FTimer.Interval; } set { if (value > 0) FTimer.Interval = value; Update(); } }
        public TNotifyEvent OnTimer { get { return FOnTimer; } set { FOnTimer = value; Update(); } }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                FTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
