/*
 * Wraps a Windows Forms Button as a push button that starts at 75 by 25 pixels. Default and Cancel
 * make it the form's accept or cancel button, and they are applied again whenever the parent
 * changes, because FindForm finds no form before the button is placed on one. A click with a
 * non-zero ModalResult passes that result to the parent form before the normal click handling
 * runs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A push button; one with a ModalResult closes its modal form with that result.</summary>
    [TUnitName("Elrevia.Vcl.StdCtrls")]
    public class TButton : TButtonControl {
        int FModalResult;
        bool FDefault, FCancel;

        public TButton(Component AOwner) : base(AOwner) {
            SetBounds(0, 0, 75, 25);
        }

        protected internal override System.Windows.Forms.Control CreateWindowControl() {
            return new System.Windows.Forms.Button();
        }

        public int ModalResult { get { return FModalResult; } set { FModalResult = value; } }

        public bool Default {
            get { return FDefault; }
            set {
                FDefault = value;
                System.Windows.Forms.Form form = FWindow.FindForm();
                // Only setting true touches the form; clearing Default leaves the form's
                // AcceptButton as it was.
                if (form != null && value) form.AcceptButton = (System.Windows.Forms.IButtonControl)FWindow;
            }
        }

        public bool Cancel {
            get { return FCancel; }
            set {
                FCancel = value;
                System.Windows.Forms.Form form = FWindow.FindForm();
                if (form != null && value) form.CancelButton = (System.Windows.Forms.IButtonControl)FWindow;
            }
        }

        protected internal override void SetParent(TWinControl AParent) {
            base.SetParent(AParent);
            Default = FDefault;
            Cancel = FCancel;
        }

        protected internal override void Click() {
            TCustomForm form = Units.Forms.GetParentForm(this);
            // Zero means no result, so such a button clicks without touching the form.
            if (form != null && FModalResult != 0) {
                form.ModalResult = FModalResult;
            }
            base.Click();
        }

        /// <summary>Presses the button as a click would.</summary>
        public virtual void PerformClick() {
            ((System.Windows.Forms.Button)FWindow).PerformClick();
        }
    }
}
