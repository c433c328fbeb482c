/*
 * Builds a main menu on a WinForms MainMenu. If the owner is a form that has no menu yet, the
 * constructor makes this that form's menu, so the first main menu created on a form becomes its
 * menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Menus")]
    public class TMainMenu : TMenu {
        public bool AutoMerge;

        public TMainMenu(Component AOwner) : base(AOwner) {
            TCustomForm form = AOwner as TCustomForm;
            if (form != null && form.Menu == null) {
                form.Menu = this;
            }
        }

        protected internal override System.Windows.Forms.Menu CreateMenu() {
            return new System.Windows.Forms.MainMenu();
        }
    }
}
