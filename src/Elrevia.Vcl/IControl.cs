using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>What a control answers when asked through the interface: the popup menu it shows.</summary>
    [TUnitName("Elrevia.Vcl.Controls")]
    public interface IControl {
        TPopupMenu GetPopupMenu();
    }
}
