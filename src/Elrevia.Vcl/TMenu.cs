/*
 * Wraps a WinForms Menu chosen by the virtual CreateMenu, which gives a ContextMenu unless a
 * subclass overrides it. Items is an unowned root TMenuItem whose children go into that menu's
 * MenuItems.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Menus")]
    public class TMenu : Component {
        readonly TMenuItem FItems;
        internal readonly System.Windows.Forms.Menu FMenu;

        public TMenu(Component AOwner) {
            TComponentHelper.Create(this, AOwner);
            FMenu = CreateMenu();
            FItems = new TMenuItem(null);
            FItems.FTarget = FMenu.MenuItems;
            // This back-reference makes the root's children report this menu, not the root item,
            // as their parent component.
            FItems.FMenu = this;
        }

        protected internal virtual System.Windows.Forms.Menu CreateMenu() {
            return new System.Windows.Forms.ContextMenu();
        }

        public System.Windows.Forms.Menu Menu { get { return FMenu; } }
        public TMenuItem Items { get { return FItems; } }
    }
}
