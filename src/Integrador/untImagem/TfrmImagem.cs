/*
 * Shows imgDanfe's picture at natural size and closes on click. It sizes and places the form held
 * in untImagem.Units.untImagem.frmImagem rather than this instance.
 */
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;



namespace untImagem
{
  [TUnitName("untImagem")]
  public class TfrmImagem : TForm
  {
    public TScrollBox sbImagem;

    public TImage imgDanfe;

    public void imgDanfeClick(object Sender)
    {
      Close();
    }

    public void FormShow(object Sender)
    {
      sbImagem.@Height = imgDanfe.Picture.Height;
      imgDanfe.@Height = imgDanfe.Picture.Height;
      // Height ignores the picture: screen height minus 40.
      untImagem.Units.untImagem.frmImagem.Height = Forms.Screen.@Height - 40;
      sbImagem.@Width = imgDanfe.Picture.Width;
      imgDanfe.@Width = imgDanfe.Picture.Width;
      untImagem.Units.untImagem.frmImagem.Width = imgDanfe.Picture.Width + 35 /*de bordas e scroll bar*/;
      untImagem.Units.untImagem.frmImagem.Top = 0;
      // Centres horizontally. For example, screen 1366 and picture 800 give (1366-800)/2 = 283,
      // and Int drops any fraction before the string conversion.
      untImagem.Units.untImagem.frmImagem.Left =
        SysUtils.StrToInt(SysUtils.FloatToStr(Elrevia.Delphi.Units.System.Int((Forms.Screen.@Width - sbImagem.@Width) / 2d)));
    }

    public TfrmImagem(Component AOwner)
      : base(AOwner)
    {
    }
  }
}
