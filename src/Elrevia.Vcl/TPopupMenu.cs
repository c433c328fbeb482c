/*
 * Wraps a Windows Forms context menu, recording the control it opened from and raising OnPopup
 * when it appears.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Menus")]
    public class TPopupMenu : TMenu {
        public bool AutoPopup = true;
        public Component PopupComponent;
        public TNotifyEvent OnPopup { get; set; }

        public TPopupMenu(Component AOwner) : base(AOwner) {
            ((System.Windows.Forms.ContextMenu)FMenu).Popup += delegate {
                // This is set before OnPopup runs, so the handler can read which control showed
                // the menu.
                PopupComponent = TControl.FromWindow(((System.Windows.Forms.ContextMenu)FMenu).SourceControl);
                if (OnPopup != null) OnPopup(this);
            };
        }

        /// <summary>Shows the menu at the screen point X, Y.</summary>
        public virtual void Popup(int X, int Y) {
            System.Windows.Forms.Form form = System.Windows.Forms.Form.ActiveForm;
            // With no active form, the menu is not shown. X and Y are screen coordinates,
            // converted to that form's client area.
            if (form == null) {
                return;
            }
            System.Drawing.Point p = form.PointToClient(new System.Drawing.Point(X, Y));
            ((System.Windows.Forms.ContextMenu)FMenu).Show(form, p);
        }
    }
}
