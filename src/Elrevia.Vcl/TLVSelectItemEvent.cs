/*
 * Declares the handler TListView raises when a row's selection state changes.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public delegate void TLVSelectItemEvent(object Sender, TListItem Item, bool Selected);
}
