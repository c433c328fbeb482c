/*
 * Runs Executa from both FormActivate and FormShow; in FormShow it only runs when the loaded
 * TConfig has ExibirTelas false. The Sair panel closes the form, and mouse-enter handlers pass the
 * form or the sender to the shared button highlight routines.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using untClasseConfig;

namespace untImporta
{
  [TUnitName("untImporta")]
  public partial class TfrmImporta : TForm {
    public TPanel  pnlProcessando ;
    public TPanel  pnlArquivo ;
    public TImage  imgLogomarca ;
    public TLabel  Label1 ;
    public TLabel  lblAguarde ;
    public TPanel  pnlSair ;
    public TLabel  Label3 ;
    public TImage  Image2 ;

    public void FormActivate (object  Sender) {
      Executa ();
    }

    public void FormShow (object  Sender) {
      TConfig  _Conf;

      _Conf = new TConfig ();

      _Conf = (TConfig)_Conf.GerarObjeto ();
      // The config object is only read for this flag and is freed right after.
      if (!_Conf.ExibirTelas) {
        Executa ();
      }

      _Conf.Free ();

    }

    public void FormMouseEnter (object  Sender) {
      untRotinas.Units.untRotinas.DesmarcaBotao (this);

    }

    public void pnlSairMouseEnter (object  Sender) {
      untRotinas.Units.untRotinas.MarcaBotao (Sender);

    }

    public void pnlSairClick (object  Sender) {
      Close ();

    }

    /// <summary>
    /// Null or empty Valor becomes "0." plus Decimais zeros, e.g. Decimais 2 gives "0.00", and
    /// Decimais 0 or less gives "0."; any other Valor is returned unchanged.
    /// </summary>
    internal string RetornaValor (string  Valor,  int  Decimais) {
      int _O_L1_i;
      string _Result;

      if (string.IsNullOrEmpty (Valor)) {
        _Result = "0.";

        for (_O_L1_i = 0; _O_L1_i <= Decimais - 1; _O_L1_i++) {
          _Result = _Result + "0";

        }
      }
      else {
        _Result = Valor;
      }

      return _Result;

    }
  }
}
