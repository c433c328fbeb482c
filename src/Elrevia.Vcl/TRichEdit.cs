/*
 * Adds only a constructor that passes the owner on; all behaviour comes from TCustomRichEdit.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public class TRichEdit : TCustomRichEdit {
        public TRichEdit(Component AOwner) : base(AOwner) {
        }
    }
}
