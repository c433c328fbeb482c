using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The open-file dialog for pictures (ExtDlgs); with no Filter set it offers the graphic files.</summary>
    [TUnitName("Elrevia.Vcl.ExtDlgs")]
    public class TOpenPictureDialog : TOpenDialog {
        public TOpenPictureDialog(Component AOwner) : base(AOwner) {
            Filter = "All (*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.ico)|*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.ico|Bitmaps (*.bmp)|*.bmp|JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg";
        }
    }
}
