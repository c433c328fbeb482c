/*
 * Turns a pipe-delimited sale TXT into a CFe object, sends it as XML through EnviarDadosVenda,
 * stores the request and the reply under dated folders and, when the reply has status 06000,
 * prints the returned CFe. FormCreate, FormShow and FormActivate share the unit-level executar
 * flag, so Executa runs once: straight from FormShow when screens are hidden, or else on the first
 * activation. Executa reads the TXT twice. The first pass counts items, per-item I17 lines and
 * WA02 payments, and keeps the C record's first field for the license check. The second pass uses
 * those counts to size arrays before filling them by index. GeraErroArquivo writes a failure line
 * where the device reply would go, and Copia is a 1-based substring helper used for the logs and
 * the date folders.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Elrevia.Delphi;
using System.Xml;
using untConsts;
using untRotinas;
using untClasseConfig;
using untClasseSATCFe;

namespace untSATEnviarDadosVenda {
  /// <summary>
  /// Progress form around Executa: the logo and labels stay on screen while the TXT is processed
  /// and the sale is sent, and pnlSair lets the user close it.
  /// </summary>
  [Elrevia.Delphi.TUnitNameAttribute("untSATEnviarDadosVenda")]
  public class TfrmSATEnviarDadosVenda : Elrevia.Vcl.TForm {
      /// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
      public sealed class MetaTfrmSATEnviarDadosVenda : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
      {
          /// <summary>
          /// Shared instance handed out as the class reference, so callers need not build their
          /// own.
          /// </summary>
          public static readonly MetaTfrmSATEnviarDadosVenda Instance = new MetaTfrmSATEnviarDadosVenda();
          /// <summary>
          /// Passes the type handle of TfrmSATEnviarDadosVenda to the base, which ties this class
          /// reference to that form type.
          /// </summary>
          public MetaTfrmSATEnviarDadosVenda() : base(typeof(TfrmSATEnviarDadosVenda).TypeHandle) { }
      }
    /// <summary>
    /// imgLogomarca gets the picture at Config.Logomarca when Executa starts, and lblConectando is
    /// rewritten to a printing message before ImprimeCFe runs.
    /// </summary>
    public Elrevia.Vcl.TImage imgLogomarca;
    public Elrevia.Vcl.TLabel lblConectando;
    public Elrevia.Vcl.TLabel lblAguarde;
    /// <summary>
    /// pnlSair acts as the close button: a click calls Close and mouse-enter highlights it through
    /// MarcaBotao.
    /// </summary>
    public Elrevia.Vcl.TPanel pnlSair;
    public Elrevia.Vcl.TLabel Label3;
    public Elrevia.Vcl.TImage Image2;

    /// <summary>
    /// Adds nothing to the base constructor; the executar flag is set in FormCreate instead.
    /// </summary>
    public TfrmSATEnviarDadosVenda(System.ComponentModel.Component AOwner) : base(AOwner) {
    }

    /// <summary>
    /// Runs Executa on the first activation only. The shared flag is cleared before the call, so
    /// later activations skip it, such as the one that follows when a message box shown by Executa
    /// is closed.
    /// </summary>
    public void FormActivate(System.Object Sender) {
      if (Units.untSATEnviarDadosVenda.executar) {
        Units.untSATEnviarDadosVenda.executar = false;
        Executa();
      }
    }

    public void pnlSairClick(System.Object Sender) {
      Close();
    }

    public void pnlSairMouseEnter(System.Object Sender) {
      // Sender is passed on unchanged, so any control wired to this handler gets the same
      // highlight.
      untRotinas.Units.untRotinas.MarcaBotao(Sender);
    }

    /// <summary>
    /// When Config.ExibirTelas is false, Executa runs during Show instead of waiting for
    /// activation. executar is cleared first so FormActivate does not run it a second time.
    /// </summary>
    public void FormShow(System.Object Sender) {
      var Config = new TConfig();
      // The result of GerarObjeto, cast to TConfig, replaces the fresh instance, and its settings
      // are the ones read. Executa and GeraErroArquivo use the same two-step pattern.
      Config = (TConfig)Config.GerarObjeto();
      if (!Config.ExibirTelas) {
        Units.untSATEnviarDadosVenda.executar = false;
        Executa();
      }
      Config.Free();
    }

    /// <summary>
    /// Drives the whole send: it loads the config and logo, checks the device DLL, counts records,
    /// checks the license, builds the CFe from the TXT, serializes and sends it, saves the reply
    /// and prints when the status is 06000. Failures end in Environment.Exit or in Fechar with
    /// tfAplicacao, while the normal path ends in Fechar with tfForm.
    /// </summary>
    public void Executa() {
      TCFe CFe;
      int ocorDet = default;
      string[] Campos;
      var Config = new TConfig();
      Config = (TConfig)Config.GerarObjeto();
      // The logo is optional; an empty path leaves the designed picture in place.
      if (!string.IsNullOrEmpty(Config.Logomarca)) {
        imgLogomarca.Picture.LoadFromFile(Config.Logomarca);
      }
      // Repaints now so the logo and labels appear before the blocking work below begins.
      Refresh();
      // If VerificaDLLSAT rejects Config.DLLFabricanteSAT, the process ends with exit code 0 and
      // no retorno file is written.
      if (!untRotinas.Units.untRotinas.VerificaDLLSAT(Config.DLLFabricanteSAT)) {
        System.Environment.Exit(0);
      }
      CFe = new TCFe();
      string TxtLido = "";
      System.IO.StreamReader T = default;
      // ocorItens and ocorMeioPag are the first-pass counts of H and WA02 records; p is scratch
      // space for counting and placing optional tax fields.
      int ocorItens = default, ocorMeioPag = default, p;
      // Holds per-item I17 counts, indexed from 0 in H order. It stays null until the first line
      // of the counting loop resizes it.
      int[] ocorObsFiscoContr = default;
      int ocorObsFiscoDet = default;
      string[] CamposRetorno = default;
      System.Xml.XmlDocument XMLCFe;
      byte[] arrayBytes;
      string TextoXML;
      System.Xml.XmlDocument XMLRetornoSAT;
      int ocorMP = default;
      Elrevia.Vcl.TStringList ListaImprimir = default;
      string Arquivo, ChaveCFe = default, ValidaLicenca;
      try {
        // The path is the remessa TXT folder plus the unit-level ArquivoSAT name. It is read with
        // Encoding.Default, the same encoding the retorno files are written with.
        T = new System.IO.StreamReader((Config.PastaTXTRemessaSAT + "\\" + Units.untSATEnviarDadosVenda.ArquivoSAT), System.Text.Encoding.Default);
        untRotinas.Units.untRotinas.GeraLog("Abriu o arquivo TXT de remessa", Config);
        // Consumes the header line, so the counting loop starts at the second line. ReadLine's
        // null at end of stream becomes an empty string.
        TxtLido = T.ReadLine() ?? "";
        untRotinas.Units.untRotinas.GeraLog("Leu a primeira liha do arquivo TXT de remessa", Config);
      } catch (System.Exception E) {
        // On an open failure the step is logged, the dialog appears only when ExibirMensagens is
        // set, and Fechar receives tfAplicacao.
        untRotinas.Units.untRotinas.GeraLog("Erro ao abrir o arquivo TXT de remessa", Config);
        if (Config.ExibirMensagens) {
          System.Windows.Forms.MessageBox.Show("Erro ao tentar abrir o arquivo de lote TXT com o seguinte erro:\r\r" + E.Message, "Erro ao abrir arquivo TXT", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
      }
      // The header's first field is compared with CFE only to log the match; any other value is
      // not rejected.
      Campos = TxtLido.Split('|');
      if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "CFE") {
        untRotinas.Units.untRotinas.GeraLog("Verificou o registro CFe", Config);
      }
      untRotinas.Units.untRotinas.GeraLog("Inicia laço de leitura do TXT de remessa para geração dos arrays do XML", Config);
      // First pass: counts only, no CFe objects yet. The arrays filled in the second pass need
      // their sizes before any element is assigned.
      while (!T.EndOfStream) {
        TxtLido = T.ReadLine() ?? "";
        // Pos gives the 1-based position of the first pipe, so for a line like H|1 the length is 1
        // and the log shows H. A line with no pipe gives a non-positive length, and Copia returns
        // an empty tag.
        untRotinas.Units.untRotinas.GeraLog("Leu registro " + Elrevia.Vcl.Units.SysUtils.UpperCase(Copia(TxtLido, 1, Elrevia.Delphi.Units.System.Pos("|", TxtLido) - 1)), Config);
        Campos = TxtLido.Split('|');
        // Resizing to the same length of 500 on every line keeps the earlier counts, so the table
        // holds counts for 500 items. The first call allocates it from null.
        System.Array.Resize(ref ocorObsFiscoContr, 500);
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "C") {
          // The C record's first field, also used as the emitter CNPJ below, is kept as the key
          // passed to ValidarCliente.
          ChaveCFe = Campos[1];
        }
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "H") {
          ocorItens++;
        }
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "I17") {
          ocorObsFiscoContr[ocorItens - 1]++;
        }
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "WA02") {
          ocorMeioPag++;
        }
      }
      // An empty result lets the send go on. Any other text is treated as the failure reason: it
      // is written to the retorno file, shown if messages are enabled, and the process exits.
      ValidaLicenca = untRotinas.Units.untRotinas.ValidarCliente(ChaveCFe, "", Config, "01");
      // Config is built again from GerarObjeto here, and every later step reads this new object.
      Config = (TConfig)Config.GerarObjeto();
      if (!string.IsNullOrEmpty(ValidaLicenca)) {
        GeraErroArquivo(("EMISSÃO CFe: " + ValidaLicenca));
        if (Config.ExibirMensagens) {
          System.Windows.Forms.MessageBox.Show(("EMISSÃO CFe: " + ValidaLicenca), "Validação de Licença", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        untRotinas.Units.untRotinas.GeraLog("Falhou a validação da licença", Config);
        // The failure line is already on disk through GeraErroArquivo before the process exits
        // with code 0.
        System.Environment.Exit(0);
      }
      untRotinas.Units.untRotinas.GeraLog("Licença Validada com sucesso", Config);
      // Closing and reopening starts the second pass at the header line again. The header matches
      // none of the record tags below.
      T.Close();
      T = new System.IO.StreamReader((Config.PastaTXTRemessaSAT + "\\" + Units.untSATEnviarDadosVenda.ArquivoSAT), System.Text.Encoding.Default);
      untRotinas.Units.untRotinas.GeraLog("Posicionou o arquivo TXT de remessa no início", Config);
      untRotinas.Units.untRotinas.GeraLog("Inicia leitura do TXT de remessa para geração do XML", Config);
      // Second pass: each line is compared with every tag in turn. Records must come parent before
      // child: B before the rest, E before E02/E03, H before its I, I17, M and V, M before N to U,
      // N before N02 to N05, Q before Q02 to Q06, S before S02 to S06, W before W19 and WA before
      // WA02. Each child branch writes into an object its parent created.
      while (!T.EndOfStream) {
        TxtLido = T.ReadLine() ?? "";
        Campos = TxtLido.Split('|');
        // A blank line splits to a single empty tag. It is left out of the log and matches no
        // branch.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) != "")
          untRotinas.Units.untRotinas.GeraLog("Leu registro " + Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]), Config);
        // B opens a fresh infCFe. The det array is sized from the first-pass H count, CNPJ and
        // signAC come from Config rather than the TXT, and ocorDet is reset so the next H fills
        // index 0.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "B") {
          CFe.infCFe = new envCFeCFeInfCFe();
          // versaoDadosEnt is fixed in code; the TXT cannot change it.
          CFe.infCFe.versaoDadosEnt = "0.07";
          CFe.infCFe.SetaOcorDet(ocorItens);
          CFe.infCFe.ide = new envCFeCFeInfCFeIde();
          CFe.infCFe.ide.CNPJ = Config.CNPJSoftwareHouseSAT;
          CFe.infCFe.ide.signAC = Config.SignACSAT;
          CFe.infCFe.ide.numeroCaixa = Campos[1];
          ocorDet = -1;
        }
        // Emitter data comes from fields 1 to 5, so a C line needs at least six pipe-separated
        // fields.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "C") {
          CFe.infCFe.emit = new envCFeCFeInfCFeEmit();
          CFe.infCFe.emit.CNPJ = Campos[1];
          CFe.infCFe.emit.IE = Campos[2];
          CFe.infCFe.emit.IM = Campos[3];
          CFe.infCFe.emit.cRegTribISSQN = Campos[4];
          CFe.infCFe.emit.indRatISSQN = Campos[5];
        }
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "E") {
          CFe.infCFe.dest = new envCFeCFeInfCFeDest();
          CFe.infCFe.dest.xNome = Campos[1];
        }
        // E02 and E03 share dest.Item. ItemElementName records whether the value is a CNPJ or a
        // CPF, and whichever of the two comes later replaces the earlier.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "E02") {
          CFe.infCFe.dest.Item = Campos[1];
          CFe.infCFe.dest.ItemElementName = TipoDocumento.tdCNPJ;
        }
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "E03") {
          CFe.infCFe.dest.Item = Campos[1];
          CFe.infCFe.dest.ItemElementName = TipoDocumento.tdCPF;
        }
        // The delivery address takes fields 1 to 6 of G.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "G") {
          CFe.infCFe.entrega = new envCFeCFeInfCFeEntrega();
          CFe.infCFe.entrega.xLgr = Campos[1];
          CFe.infCFe.entrega.nro = Campos[2];
          CFe.infCFe.entrega.xCpl = Campos[3];
          CFe.infCFe.entrega.xBairro = Campos[4];
          CFe.infCFe.entrega.xMun = Campos[5];
          CFe.infCFe.entrega.UF = Campos[6];
        }
        // Each H advances ocorDet, so items land in det in file order, whatever number field 1
        // puts into nItem.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "H") {
          ocorDet++;
          CFe.infCFe.det[ocorDet] = new envCFeCFeInfCFeDet();
          CFe.infCFe.det[ocorDet].nItem = Campos[1];
        }
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "I") {
          // Product data comes from fields 1 to 12. This item's obsFiscoDet array is sized from
          // the first-pass I17 count at the same index, and ocorObsFiscoDet restarts so the item's
          // first I17 fills slot 0.
          CFe.infCFe.det[ocorDet].prod = new envCFeCFeInfCFeDetProd();
          CFe.infCFe.det[ocorDet].prod.cProd = Campos[1];
          CFe.infCFe.det[ocorDet].prod.cEAN = Campos[2];
          CFe.infCFe.det[ocorDet].prod.xProd = Campos[3];
          CFe.infCFe.det[ocorDet].prod.NCM = Campos[4];
          CFe.infCFe.det[ocorDet].prod.CEST = Campos[5];
          CFe.infCFe.det[ocorDet].prod.CFOP = Campos[6];
          CFe.infCFe.det[ocorDet].prod.uCom = Campos[7];
          CFe.infCFe.det[ocorDet].prod.qCom = Campos[8];
          CFe.infCFe.det[ocorDet].prod.vUnCom = Campos[9];
          CFe.infCFe.det[ocorDet].prod.indRegra = Campos[10];
          CFe.infCFe.det[ocorDet].prod.vDesc = Campos[11];
          CFe.infCFe.det[ocorDet].prod.vOutro = Campos[12];
          CFe.infCFe.det[ocorDet].prod.SetaOcorObsFiscoDet(ocorObsFiscoContr[ocorDet]);
          ocorObsFiscoDet = -1;
        }
        // Each I17 fills the next obsFiscoDet slot of the current item with a field name and a
        // text.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "I17") {
          ocorObsFiscoDet++;
          CFe.infCFe.det[ocorDet].prod.obsFiscoDet[ocorObsFiscoDet] = new envCFeCFeInfCFeDetProdObsFiscoDet();
          CFe.infCFe.det[ocorDet].prod.obsFiscoDet[ocorObsFiscoDet].xCampoDet = Campos[1];
          CFe.infCFe.det[ocorDet].prod.obsFiscoDet[ocorObsFiscoDet].xTextoDet = Campos[2];
        }
        // M creates the imposto holder that every tax branch below writes into; field 1 goes to
        // vItem12741.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "M") {
          CFe.infCFe.det[ocorDet].imposto = new envCFeCFeInfCFeDetImposto();
          CFe.infCFe.det[ocorDet].imposto.vItem12741 = Campos[1];
        }
        // N only creates the ICMS wrapper. One of N02 to N05 then sets its variant, and the last
        // of them read for the item is kept.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "N") {
          CFe.infCFe.det[ocorDet].imposto.Item = new envCFeCFeInfCFeDetImpostoICMS();
        }
        // N02 selects ICMS00 with Orig, CST and pICMS from fields 1 to 3.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "N02") {
          ((envCFeCFeInfCFeDetImpostoICMS)CFe.infCFe.det[ocorDet].imposto.Item).Item = new envCFeCFeInfCFeDetImpostoICMSICMS00();
          ((envCFeCFeInfCFeDetImpostoICMSICMS00)((envCFeCFeInfCFeDetImpostoICMS)CFe.infCFe.det[ocorDet].imposto.Item).Item).Orig = Campos[1];
          ((envCFeCFeInfCFeDetImpostoICMSICMS00)((envCFeCFeInfCFeDetImpostoICMS)CFe.infCFe.det[ocorDet].imposto.Item).Item).CST = Campos[2];
          ((envCFeCFeInfCFeDetImpostoICMSICMS00)((envCFeCFeInfCFeDetImpostoICMS)CFe.infCFe.det[ocorDet].imposto.Item).Item).pICMS = Campos[3];
        }
        // N03 selects ICMS40 with only Orig and CST.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "N03") {
          ((envCFeCFeInfCFeDetImpostoICMS)CFe.infCFe.det[ocorDet].imposto.Item).Item = new envCFeCFeInfCFeDetImpostoICMSICMS40();
          ((envCFeCFeInfCFeDetImpostoICMSICMS40)((envCFeCFeInfCFeDetImpostoICMS)CFe.infCFe.det[ocorDet].imposto.Item).Item).Orig = Campos[1];
          ((envCFeCFeInfCFeDetImpostoICMSICMS40)((envCFeCFeInfCFeDetImpostoICMS)CFe.infCFe.det[ocorDet].imposto.Item).Item).CST = Campos[2];
        }
        // N04 selects ICMSSN102, which takes CSOSN from field 2 in place of CST.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "N04") {
          ((envCFeCFeInfCFeDetImpostoICMS)CFe.infCFe.det[ocorDet].imposto.Item).Item = new envCFeCFeInfCFeDetImpostoICMSICMSSN102();
          ((envCFeCFeInfCFeDetImpostoICMSICMSSN102)((envCFeCFeInfCFeDetImpostoICMS)CFe.infCFe.det[ocorDet].imposto.Item).Item).Orig = Campos[1];
          ((envCFeCFeInfCFeDetImpostoICMSICMSSN102)((envCFeCFeInfCFeDetImpostoICMS)CFe.infCFe.det[ocorDet].imposto.Item).Item).CSOSN = Campos[2];
        }
        // N05 selects ICMSSN900 with Orig, CSOSN and pICMS.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "N05") {
          ((envCFeCFeInfCFeDetImpostoICMS)CFe.infCFe.det[ocorDet].imposto.Item).Item = new envCFeCFeInfCFeDetImpostoICMSICMSSN900();
          ((envCFeCFeInfCFeDetImpostoICMSICMSSN900)((envCFeCFeInfCFeDetImpostoICMS)CFe.infCFe.det[ocorDet].imposto.Item).Item).Orig = Campos[1];
          ((envCFeCFeInfCFeDetImpostoICMSICMSSN900)((envCFeCFeInfCFeDetImpostoICMS)CFe.infCFe.det[ocorDet].imposto.Item).Item).CSOSN = Campos[2];
          ((envCFeCFeInfCFeDetImpostoICMSICMSSN900)((envCFeCFeInfCFeDetImpostoICMS)CFe.infCFe.det[ocorDet].imposto.Item).Item).pICMS = Campos[3];
        }
        // Q only creates the PIS wrapper; Q02 to Q06 set its variant.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "Q") {
          CFe.infCFe.det[ocorDet].imposto.PIS = new envCFeCFeInfCFeDetImpostoPIS();
        }
        // Q02 fills CST, vBC and pPIS from fields 1 to 3; Q03 fills CST, qBCProd and vAliqProd
        // instead.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "Q02") {
          CFe.infCFe.det[ocorDet].imposto.PIS.Item = new envCFeCFeInfCFeDetImpostoPISPISAliq();
          ((envCFeCFeInfCFeDetImpostoPISPISAliq)CFe.infCFe.det[ocorDet].imposto.PIS.Item).CST = Campos[1];
          ((envCFeCFeInfCFeDetImpostoPISPISAliq)CFe.infCFe.det[ocorDet].imposto.PIS.Item).vBC = Campos[2];
          ((envCFeCFeInfCFeDetImpostoPISPISAliq)CFe.infCFe.det[ocorDet].imposto.PIS.Item).pPIS = Campos[3];
        }
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "Q03") {
          CFe.infCFe.det[ocorDet].imposto.PIS.Item = new envCFeCFeInfCFeDetImpostoPISPISQtde();
          ((envCFeCFeInfCFeDetImpostoPISPISQtde)CFe.infCFe.det[ocorDet].imposto.PIS.Item).CST = Campos[1];
          ((envCFeCFeInfCFeDetImpostoPISPISQtde)CFe.infCFe.det[ocorDet].imposto.PIS.Item).qBCProd = Campos[2];
          ((envCFeCFeInfCFeDetImpostoPISPISQtde)CFe.infCFe.det[ocorDet].imposto.PIS.Item).vAliqProd = Campos[3];
        }
        // Q04 and Q05 carry only a CST.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "Q04") {
          CFe.infCFe.det[ocorDet].imposto.PIS.Item = new envCFeCFeInfCFeDetImpostoPISPISNT();
          ((envCFeCFeInfCFeDetImpostoPISPISNT)CFe.infCFe.det[ocorDet].imposto.PIS.Item).CST = Campos[1];
        }
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "Q05") {
          CFe.infCFe.det[ocorDet].imposto.PIS.Item = new envCFeCFeInfCFeDetImpostoPISPISSN();
          ((envCFeCFeInfCFeDetImpostoPISPISSN)CFe.infCFe.det[ocorDet].imposto.PIS.Item).CST = Campos[1];
        }
        // Q06 keeps only the non-blank optional fields. The first pass over fields 2 to 5 counts
        // them into p, which goes to SetaOcorItems and SetaOcorItemsElementName. The second pass
        // writes them at indexes 0 to p-1, each paired with its element name. Example: fields 2
        // and 5 filled and 3 and 4 blank give p = 2, with Items[0] from field 2 tagged povBC and
        // Items[1] from field 5 tagged povAliqProd.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "Q06") {
          CFe.infCFe.det[ocorDet].imposto.PIS.Item = new envCFeCFeInfCFeDetImpostoPISPISOutr();
          ((envCFeCFeInfCFeDetImpostoPISPISOutr)CFe.infCFe.det[ocorDet].imposto.PIS.Item).CST = Campos[1];
          p = 0;
          // Trim makes a field of spaces count as blank, so it is neither counted nor written.
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[2]) != "") {
            p++;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[3]) != "") {
            p++;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[4]) != "") {
            p++;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[5]) != "") {
            p++;
          }
          ((envCFeCFeInfCFeDetImpostoPISPISOutr)CFe.infCFe.det[ocorDet].imposto.PIS.Item).SetaOcorItems(p);
          ((envCFeCFeInfCFeDetImpostoPISPISOutr)CFe.infCFe.det[ocorDet].imposto.PIS.Item).SetaOcorItemsElementName(p);
          // Starting at -1 makes each pre-increment below give the next free index, matching the
          // count just taken.
          p = -1;
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[2]) != "") {
            p++;
            ((envCFeCFeInfCFeDetImpostoPISPISOutr)CFe.infCFe.det[ocorDet].imposto.PIS.Item).Items[p] = Campos[2];
            ((envCFeCFeInfCFeDetImpostoPISPISOutr)CFe.infCFe.det[ocorDet].imposto.PIS.Item).ItemsElementName[p] = PISOutrElementName.povBC;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[3]) != "") {
            p++;
            ((envCFeCFeInfCFeDetImpostoPISPISOutr)CFe.infCFe.det[ocorDet].imposto.PIS.Item).Items[p] = Campos[3];
            ((envCFeCFeInfCFeDetImpostoPISPISOutr)CFe.infCFe.det[ocorDet].imposto.PIS.Item).ItemsElementName[p] = PISOutrElementName.popPIS;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[4]) != "") {
            p++;
            ((envCFeCFeInfCFeDetImpostoPISPISOutr)CFe.infCFe.det[ocorDet].imposto.PIS.Item).Items[p] = Campos[4];
            ((envCFeCFeInfCFeDetImpostoPISPISOutr)CFe.infCFe.det[ocorDet].imposto.PIS.Item).ItemsElementName[p] = PISOutrElementName.poqBCProd;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[5]) != "") {
            p++;
            ((envCFeCFeInfCFeDetImpostoPISPISOutr)CFe.infCFe.det[ocorDet].imposto.PIS.Item).Items[p] = Campos[5];
            ((envCFeCFeInfCFeDetImpostoPISPISOutr)CFe.infCFe.det[ocorDet].imposto.PIS.Item).ItemsElementName[p] = PISOutrElementName.povAliqProd;
          }
        }
        // R uses the same count-then-fill scheme as Q06, but over fields 1 to 4 because R has no
        // CST field. Values are tagged psvBC, pspPIS, psqBCProd and psvAliqProd in field order.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "R") {
          CFe.infCFe.det[ocorDet].imposto.PISST = new envCFeCFeInfCFeDetImpostoPISST();
          p = 0;
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[1]) != "") {
            p++;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[2]) != "") {
            p++;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[3]) != "") {
            p++;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[4]) != "") {
            p++;
          }
          CFe.infCFe.det[ocorDet].imposto.PISST.SetaOcorItems(p);
          CFe.infCFe.det[ocorDet].imposto.PISST.SetaOcorItemsElementName(p);
          p = -1;
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[1]) != "") {
            p++;
            CFe.infCFe.det[ocorDet].imposto.PISST.Items[p] = Campos[1];
            CFe.infCFe.det[ocorDet].imposto.PISST.ItemsElementName[p] = PISSTElementName.psvBC;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[2]) != "") {
            p++;
            CFe.infCFe.det[ocorDet].imposto.PISST.Items[p] = Campos[2];
            CFe.infCFe.det[ocorDet].imposto.PISST.ItemsElementName[p] = PISSTElementName.pspPIS;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[3]) != "") {
            p++;
            CFe.infCFe.det[ocorDet].imposto.PISST.Items[p] = Campos[3];
            CFe.infCFe.det[ocorDet].imposto.PISST.ItemsElementName[p] = PISSTElementName.psqBCProd;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[4]) != "") {
            p++;
            CFe.infCFe.det[ocorDet].imposto.PISST.Items[p] = Campos[4];
            CFe.infCFe.det[ocorDet].imposto.PISST.ItemsElementName[p] = PISSTElementName.psvAliqProd;
          }
        }
        // S and its variants mirror Q for COFINS: S creates the wrapper and S02 to S06 set the
        // variant.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "S") {
          CFe.infCFe.det[ocorDet].imposto.COFINS = new envCFeCFeInfCFeDetImpostoCOFINS();
        }
        // S02 fills CST, vBC and pCOFINS; S03 fills CST, qBCProd and vAliqProd.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "S02") {
          CFe.infCFe.det[ocorDet].imposto.COFINS.Item = new envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq();
          ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).CST = Campos[1];
          ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).vBC = Campos[2];
          ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).pCOFINS = Campos[3];
        }
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "S03") {
          CFe.infCFe.det[ocorDet].imposto.COFINS.Item = new envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde();
          ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).CST = Campos[1];
          ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).qBCProd = Campos[2];
          ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSQtde)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).vAliqProd = Campos[3];
        }
        // S04 and S05 carry only a CST.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "S04") {
          CFe.infCFe.det[ocorDet].imposto.COFINS.Item = new envCFeCFeInfCFeDetImpostoCOFINSCOFINSNT();
          ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSNT)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).CST = Campos[1];
        }
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "S05") {
          CFe.infCFe.det[ocorDet].imposto.COFINS.Item = new envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN();
          ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSSN)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).CST = Campos[1];
        }
        // Uses the same count-then-fill over fields 2 to 5 as Q06, with COFINSOutrElementName
        // tags.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "S06") {
          CFe.infCFe.det[ocorDet].imposto.COFINS.Item = new envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr();
          ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).CST = Campos[1];
          p = 0;
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[2]) != "") {
            p++;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[3]) != "") {
            p++;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[4]) != "") {
            p++;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[5]) != "") {
            p++;
          }
          ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).SetaOcorItems(p);
          ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).SetaOcorItemsElementName(p);
          p = -1;
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[2]) != "") {
            p++;
            ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).Items[p] = Campos[2];
            ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).ItemsElementName[p] = COFINSOutrElementName.covBC;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[3]) != "") {
            p++;
            ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).Items[p] = Campos[3];
            ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).ItemsElementName[p] = COFINSOutrElementName.copCOFINS;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[4]) != "") {
            p++;
            ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).Items[p] = Campos[4];
            ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).ItemsElementName[p] = COFINSOutrElementName.coqBCProd;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[5]) != "") {
            p++;
            ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).Items[p] = Campos[5];
            ((envCFeCFeInfCFeDetImpostoCOFINSCOFINSOutr)CFe.infCFe.det[ocorDet].imposto.COFINS.Item).ItemsElementName[p] = COFINSOutrElementName.covAliqProd;
          }
        }
        // T mirrors R for COFINSST: it covers fields 1 to 4, drops blanks and packs the indexes.
        // With only fields 1 and 4 filled, p = 2 and the values land at 0 and 1, tagged csvBC and
        // csvAliqProd.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "T") {
          CFe.infCFe.det[ocorDet].imposto.COFINSST = new envCFeCFeInfCFeDetImpostoCOFINSST();
          p = 0;
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[1]) != "") {
            p++;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[2]) != "") {
            p++;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[3]) != "") {
            p++;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[4]) != "") {
            p++;
          }
          CFe.infCFe.det[ocorDet].imposto.COFINSST.SetaOcorItems(p);
          CFe.infCFe.det[ocorDet].imposto.COFINSST.SetaOcorItemsElementName(p);
          p = -1;
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[1]) != "") {
            p++;
            CFe.infCFe.det[ocorDet].imposto.COFINSST.Items[p] = Campos[1];
            CFe.infCFe.det[ocorDet].imposto.COFINSST.ItemsElementName[p] = COFINSSTElementName.csvBC;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[2]) != "") {
            p++;
            CFe.infCFe.det[ocorDet].imposto.COFINSST.Items[p] = Campos[2];
            CFe.infCFe.det[ocorDet].imposto.COFINSST.ItemsElementName[p] = COFINSSTElementName.cspCOFINS;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[3]) != "") {
            p++;
            CFe.infCFe.det[ocorDet].imposto.COFINSST.Items[p] = Campos[3];
            CFe.infCFe.det[ocorDet].imposto.COFINSST.ItemsElementName[p] = COFINSSTElementName.csqBCProd;
          }
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[4]) != "") {
            p++;
            CFe.infCFe.det[ocorDet].imposto.COFINSST.Items[p] = Campos[4];
            CFe.infCFe.det[ocorDet].imposto.COFINSST.ItemsElementName[p] = COFINSSTElementName.csvAliqProd;
          }
        }
        // U puts ISSQN into imposto.Item, the same slot N uses for ICMS, so whichever of N and U
        // comes later for an item is the one kept.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "U") {
          CFe.infCFe.det[ocorDet].imposto.Item = new envCFeCFeInfCFeDetImpostoISSQN();
          ((envCFeCFeInfCFeDetImpostoISSQN)CFe.infCFe.det[ocorDet].imposto.Item).vDeducISSQN = Campos[1];
          ((envCFeCFeInfCFeDetImpostoISSQN)CFe.infCFe.det[ocorDet].imposto.Item).vAliq = Campos[2];
          ((envCFeCFeInfCFeDetImpostoISSQN)CFe.infCFe.det[ocorDet].imposto.Item).cMunFG = Campos[3];
          ((envCFeCFeInfCFeDetImpostoISSQN)CFe.infCFe.det[ocorDet].imposto.Item).cListServ = Campos[4];
          ((envCFeCFeInfCFeDetImpostoISSQN)CFe.infCFe.det[ocorDet].imposto.Item).cServTribMun = Campos[5];
          ((envCFeCFeInfCFeDetImpostoISSQN)CFe.infCFe.det[ocorDet].imposto.Item).cNatOp = Campos[6];
          ((envCFeCFeInfCFeDetImpostoISSQN)CFe.infCFe.det[ocorDet].imposto.Item).indIncFisc = Campos[7];
        }
        // V attaches free text to the current item.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "V") {
          CFe.infCFe.det[ocorDet].infAdProd = Campos[1];
        }
        // W creates the totals block; only vCFeLei12741 comes from the TXT here.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "W") {
          CFe.infCFe.total = new envCFeCFeInfCFeTotal();
          CFe.infCFe.total.vCFeLei12741 = Campos[1];
        }
        // Field 1 wins over field 2: a non-blank field 1 becomes a subtotal discount, otherwise a
        // non-blank field 2 becomes an increase. With both blank, DescAcrEntr is created with no
        // Item.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "W19") {
          CFe.infCFe.total.DescAcrEntr = new envCFeCFeInfCFeTotalDescAcrEntr();
          if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[1]) != "") {
            CFe.infCFe.total.DescAcrEntr.Item = Campos[1];
            CFe.infCFe.total.DescAcrEntr.ItemElementName = TotalDescAcrEntr.tdvDescSubtot;
          } else if (Elrevia.Vcl.Units.SysUtils.Trim(Campos[2]) != "") {
            CFe.infCFe.total.DescAcrEntr.Item = Campos[2];
            CFe.infCFe.total.DescAcrEntr.ItemElementName = TotalDescAcrEntr.tdvAcresSubtot;
          }
        }
        // WA sizes the payment array from the first-pass WA02 count and resets ocorMP so the first
        // WA02 fills MP[0].
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "WA") {
          CFe.infCFe.pgto = new envCFeCFeInfCFePgto();
          CFe.infCFe.pgto.SetaOcorMP(ocorMeioPag);
          ocorMP = -1;
        }
        // Each WA02 adds a payment with cMP, vMP and cAdmC from fields 1 to 3.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "WA02") {
          ocorMP++;
          CFe.infCFe.pgto.MP[ocorMP] = new envCFeCFeInfCFePgtoMP();
          CFe.infCFe.pgto.MP[ocorMP].cMP = Campos[1];
          CFe.infCFe.pgto.MP[ocorMP].vMP = Campos[2];
          CFe.infCFe.pgto.MP[ocorMP].cAdmC = Campos[3];
        }
        // Z sets the additional-information text for the whole CFe.
        if (Elrevia.Vcl.Units.SysUtils.UpperCase(Campos[0]) == "Z") {
          CFe.infCFe.infAdic = new envCFeCFeInfCFeInfAdic();
          CFe.infCFe.infAdic.infCpl = Campos[1];
        }
      }
      untRotinas.Units.untRotinas.GeraLog("Finalizou a leitura do TXT de remessa", Config);
      T.Close();
      untRotinas.Units.untRotinas.GeraLog("Fechou arquivo TXT de remessa", Config);
      XMLCFe = new System.Xml.XmlDocument();
      untRotinas.Units.untRotinas.GeraLog("Criou objeto XML CFe", Config);
      // Builds the year, month and day subfolders one level at a time, creating each one if it is
      // missing. Characters 1-4, 6-7 and 9-10 of DateToStr fall on year, month and day only when
      // the date string is year-first with one-character separators. The result is written back
      // into Config.PastaXMLRemessaSAT, so later uses see the dated path.
      Config.PastaXMLRemessaSAT = (Config.PastaXMLRemessaSAT + ("\\" + Copia(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 1, 4)));
      if (!(Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessaSAT))) {
        Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessaSAT);
      }
      Config.PastaXMLRemessaSAT = (Config.PastaXMLRemessaSAT + ("\\" + Copia(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 6, 2)));
      if (!(Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessaSAT))) {
        Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessaSAT);
      }
      Config.PastaXMLRemessaSAT = (Config.PastaXMLRemessaSAT + ("\\" + Copia(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 9, 2)));
      if (!(Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessaSAT))) {
        Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessaSAT);
      }
      // GeraXML gets the dated remessa path with the ArquivoSAT name plus .xml. After an accepted
      // reply, the file at that path is renamed to the CFe Id.
      XMLCFe = CFe.GeraXML((Config.PastaXMLRemessaSAT + "\\" + Units.untSATEnviarDadosVenda.ArquivoSAT + ".xml"));
      untRotinas.Units.untRotinas.GeraLog("Serializou o objeto CFe para o objeto XML", Config);
      // Applies the same dated layout to the retorno XML folder, again written back into Config.
      Config.PastaXMLRetornoSAT = (Config.PastaXMLRetornoSAT + ("\\" + Copia(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 1, 4)));
      if (!(Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetornoSAT))) {
        Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetornoSAT);
      }
      Config.PastaXMLRetornoSAT = (Config.PastaXMLRetornoSAT + ("\\" + Copia(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 6, 2)));
      if (!(Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetornoSAT))) {
        Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetornoSAT);
      }
      Config.PastaXMLRetornoSAT = (Config.PastaXMLRetornoSAT + ("\\" + Copia(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 9, 2)));
      if (!(Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetornoSAT))) {
        Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetornoSAT);
      }
      try {
        // Stay-on-top is dropped while the device call and its dialogs run, and set again at the
        // end of the block.
        FormStyle = Elrevia.Vcl.TFormStyle.fsNormal;
        // The CFe goes out as InnerXml together with the activation code. The reply is a
        // pipe-delimited string kept in TxtLido.
        TxtLido = Units.untSATEnviarDadosVenda.EnviarDadosVenda(Config.CodigoAtivacaoSAT, XMLCFe.InnerXml);
        // The raw reply plus a line break is saved to the retorno TXT folder under ArquivoSAT
        // before any parsing, so it is on disk even if decoding fails.
        System.IO.File.WriteAllText((Config.PastaTXTRetornoSAT + "\\" + Units.untSATEnviarDadosVenda.ArquivoSAT), (TxtLido + "\r\n"), System.Text.Encoding.Default);
        CamposRetorno = TxtLido.Split('|');
        ListaImprimir = new Elrevia.Vcl.TStringList();
        // Only status 06000 in field 1 leads to decoding, saving and printing. Any other reply is
        // only stored and reported.
        if (CamposRetorno[1] == "06000") {
          // Field 6 holds the returned CFe as Base64 of UTF-8 XML.
          arrayBytes = System.Convert.FromBase64String(CamposRetorno[6]);
          TextoXML = System.Text.Encoding.UTF8.GetString(arrayBytes);
          XMLRetornoSAT = new System.Xml.XmlDocument();
          // With no resolver, loading does not fetch external DTDs or entities the XML may
          // reference.
          XMLRetornoSAT.XmlResolver = null;
          XMLRetornoSAT.LoadXml(TextoXML);
          // The CFe object is rebuilt from the reply, so infCFe.Id now comes from the returned
          // document.
          CFe = (TCFe)CFe.GerarObjeto(XMLRetornoSAT);
          Arquivo = (Config.PastaXMLRetornoSAT + "\\" + CFe.infCFe.Id + ".xml");
          XMLRetornoSAT.Save(Arquivo);
          // The rename gives the sent XML the same Id-based name as the returned one, each in its
          // own dated folder.
          Elrevia.Vcl.Units.SysUtils.RenameFile((Config.PastaXMLRemessaSAT + "\\" + Units.untSATEnviarDadosVenda.ArquivoSAT + ".xml"), (Config.PastaXMLRemessaSAT + "\\" + CFe.infCFe.Id + ".xml"));
          // ImprimeCFe receives entries made of a path followed by a pipe; only an accepted reply
          // adds one.
          ListaImprimir.Add((Arquivo + "|"));
        }
        FormStyle = Elrevia.Vcl.TFormStyle.fsStayOnTop;
      } catch (System.Exception E) {
        // This dialog appears regardless of Config.ExibirMensagens.
        System.Windows.Forms.MessageBox.Show(("Falha ao enviar os dados da venda com a seguinte mensagem: \r\r" + E.Message), "Falha na conexão", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
      }
      if (Config.ExibirMensagens) {
        FormStyle = Elrevia.Vcl.TFormStyle.fsNormal;
        // A reply with more than three fields shows fields 1 to 3, otherwise fields 1 and 2. For
        // example, a reply that splits into six parts shows field 1, then field 2 and field 3
        // joined by a hyphen.
        if ((CamposRetorno != null ? CamposRetorno.Length : 0) > 3) {
          System.Windows.Forms.MessageBox.Show("Status " + CamposRetorno[1] + " - " + CamposRetorno[2] + "-" + CamposRetorno[3] + " em " + Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()) + " as " + Elrevia.Vcl.Units.SysUtils.TimeToStr(Elrevia.Vcl.Units.SysUtils.Now()) + ".", "Enviar Dados Venda", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        } else {
          System.Windows.Forms.MessageBox.Show("Status " + CamposRetorno[1] + " - " + CamposRetorno[2] + " em " + Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()) + " as " + Elrevia.Vcl.Units.SysUtils.TimeToStr(Elrevia.Vcl.Units.SysUtils.Now()) + ".", "Enviar Dados Venda", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        FormStyle = Elrevia.Vcl.TFormStyle.fsStayOnTop;
      }
      // Printing runs only when the accepted branch added the returned XML path.
      if (ListaImprimir.Count > 0) {
        FormStyle = Elrevia.Vcl.TFormStyle.fsNormal;
        lblConectando.Caption = "Gerando Impressão do CFe...";
        lblConectando.Alignment = Elrevia.Vcl.TAlignment.taCenter;
        // Refresh goes through the unit-level frmSATEnviarDadosVenda reference so the new caption
        // paints before the blocking print call.
        Units.untSATEnviarDadosVenda.frmSATEnviarDadosVenda.Refresh();
        untRotinas.Units.untRotinas.ImprimeCFe(ListaImprimir, "", "", "");
        FormStyle = Elrevia.Vcl.TFormStyle.fsStayOnTop;
      }
      ListaImprimir.Free();
      Config.Free();
      // The normal path passes tfForm, while the failure paths above pass tfAplicacao.
      untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfForm);
    }

    /// <summary>
    /// Arms the one-shot flag that FormShow or FormActivate clears when it runs Executa.
    /// </summary>
    public void FormCreate(System.Object Sender) {
      Units.untSATEnviarDadosVenda.executar = true;
    }

    /// <summary>
    /// Writes a failure line, shaped like a reply, to the retorno TXT path Executa uses for device
    /// replies, replacing any file already there. Split on pipes, it gives six fields, with Motivo
    /// in field 3 followed by two empty fields.
    /// </summary>
    internal void GeraErroArquivo(string Motivo) {
      var Config = new TConfig();
      Config = (TConfig)Config.GerarObjeto();
      string Erro;
      Erro = ("999999|99999|9999|" + Motivo + "||");
      System.IO.File.WriteAllText((Config.PastaTXTRetornoSAT + "\\" + Units.untSATEnviarDadosVenda.ArquivoSAT), (Erro + "\r\n"), System.Text.Encoding.Default);
      Config.Free();
    }

    /// <summary>
    /// A 1-based substring with clamping. A null text, a start past the end or a non-positive
    /// length gives an empty string, a start below 1 is raised to 1, and the length is cut at the
    /// end of the text. Copia("abc", 2, 5): Min(5, 3-2+1) = 2, so Substring(1, 2) returns "bc".
    /// </summary>
    private static string Copia(string Texto, int Inicio, int Tamanho) {
      if (Texto == null) {
        return "";
      }
      if (Inicio < 1) {
        Inicio = 1;
      }
      if (Inicio > Texto.Length || Tamanho <= 0) {
        return "";
      }
      return Texto.Substring(Inicio - 1, System.Math.Min(Tamanho, Texto.Length - Inicio + 1));
    }
  }

} // Fim do namespace untSATEnviarDadosVenda
