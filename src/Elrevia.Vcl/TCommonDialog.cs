/*
 * Base for dialog components: it holds a help context and show and close events, and joins its
 * owner when constructed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Dialogs")]
    public class TCommonDialog : Component {
        public int HelpContext;
        public TNotifyEvent OnShow { get; set; }
        public TNotifyEvent OnClose { get; set; }

        public TCommonDialog(Component AOwner) {
            // Registers the dialog with TComponentHelper and, for a non-null owner, inserts it
            // into that owner's components.
            TComponentHelper.Create(this, AOwner);
        }

        public void Free() {
            TObjectHelper.Free(this);
        }
    }
}
