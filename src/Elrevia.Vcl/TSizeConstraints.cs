/*
 * Holds four size limits. On any change it copies all four onto the control's window as its
 * minimum and maximum size, then raises OnChange.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The smallest and largest size a control may take (0: no limit); the window keeps to them.</summary>
    [TUnitName("Elrevia.Vcl.Controls")]
    public class TSizeConstraints : MarshalByRefObject {
        readonly TControl FControl;
        int FMinWidth, FMinHeight, FMaxWidth, FMaxHeight;
        public TNotifyEvent OnChange;

        public TSizeConstraints(TControl Control) {
            FControl = Control;
        }

        public int MinWidth { get { return FMinWidth; } set { FMinWidth = value; Change(); } }
        public int MinHeight { get { return FMinHeight; } set { FMinHeight = value; Change(); } }
        public int MaxWidth { get { return FMaxWidth; } set { FMaxWidth = value; Change(); } }
        public int MaxHeight { get { return FMaxHeight; } set { FMaxHeight = value; Change(); } }

        /// <summary>
        /// Both sizes are rewritten in full even when only one field changed. With a null control
        /// the window step is skipped, but OnChange still fires.
        /// </summary>
        void Change() {
            if (FControl != null) {
                FControl.Window.MinimumSize = new System.Drawing.Size(FMinWidth, FMinHeight);
                FControl.Window.MaximumSize = new System.Drawing.Size(FMaxWidth, FMaxHeight);
            }
            if (OnChange != null) {
                OnChange(this);
            }
        }
    }
}
