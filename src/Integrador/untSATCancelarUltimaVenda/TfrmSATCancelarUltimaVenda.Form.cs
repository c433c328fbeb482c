/*
 * Runs the cancellation of the sale whose key is in the unit's CFeCancelar through the unit's
 * CancelarUltimaVenda. FormCreate sets the unit-level flag executar to true. FormShow calls
 * Executa at once when the configuration's ExibirTelas is false. Otherwise the first FormActivate
 * calls it, and clearing the flag keeps a later activation from starting it again. Executa builds
 * the cancellation object from the configuration, turns it into XML under a dated remittance
 * folder, sends it and keeps the raw reply as text. When the reply's check passes it saves the
 * returned XML under a dated return folder, then shows the status, prints and closes the form.
 */
namespace untSATCancelarUltimaVenda
{
  [Elrevia.Delphi.TUnitNameAttribute("untSATCancelarUltimaVenda")]
  public partial class TfrmSATCancelarUltimaVenda : Elrevia.Vcl.TForm
  {
      /// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
      public sealed class MetaTfrmSATCancelarUltimaVenda : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
      {
          /// <summary>
          /// The one shared instance of the class reference; its constructor hands the form's type
          /// handle to the base.
          /// </summary>
          public static readonly MetaTfrmSATCancelarUltimaVenda Instance = new MetaTfrmSATCancelarUltimaVenda();
          public MetaTfrmSATCancelarUltimaVenda() : base(typeof(TfrmSATCancelarUltimaVenda).TypeHandle) { }
      }
    public Elrevia.Vcl.TImage imgLogomarca;
    
    public Elrevia.Vcl.TLabel lblConectando;
    
    public Elrevia.Vcl.TLabel lblAguarde;
    
    public Elrevia.Vcl.TPanel pnlSair;
    
    public Elrevia.Vcl.TLabel Label3;
    
    public Elrevia.Vcl.TImage Image2;
    
    public void pnlSairClick(object Sender)
    {
      this.Close();
    }
    
    public void pnlSairMouseEnter(object Sender)
    {
      untRotinas.Units.untRotinas.MarcaBotao(Sender);
    }
    
    public void FormActivate(object Sender)
    {
      // executar is set true in FormCreate and cleared here before Executa runs, so a later
      // activation of the form does not start the cancellation a second time.
      if (untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.executar)
      {
        untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.executar = false;
        this.Executa();
      }
    }
    
    public void FormCreate(object Sender)
    {
      untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.executar = true;
    }
    
    public void FormShow(object Sender)
    {
      // The TConfig is built through GerarObjeto; its ExibirTelas decides whether Executa runs
      // here or from FormActivate.
      untClasseConfig.TConfig b = new untClasseConfig.TConfig();
      b = ((untClasseConfig.TConfig)(b.GerarObjeto()));
      if (!b.ExibirTelas)
      {
        // Clearing the flag before Executa keeps FormActivate from running it again once the form
        // becomes active.
        untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.executar = false;
        this.Executa();
      }
      b.Free();
    }
    
    public void Executa()
    {
      untClasseConfig.TConfig b = new untClasseConfig.TConfig();
      b = ((untClasseConfig.TConfig)(b.GerarObjeto()));
      if (0 != Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(b.Logomarca, ""))
      {
        this.imgLogomarca.Picture.LoadFromFile(b.Logomarca);
      }
      // Repaints the form so the logo loaded above shows while the steps below run.
      this.Refresh();
      if (!untRotinas.Units.untRotinas.VerificaDLLSAT(b.DLLFabricanteSAT))
      {
        Elrevia.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
      }
      // The cancellation object carries the key to cancel in chCanc and, in ide, the CNPJ, signAC
      // and box number from the configuration; emit, dest and total are created empty.
      untClasseSATCancelamento.cancCFeCFeCanc CFeCanc = new untClasseSATCancelamento.cancCFeCFeCanc();
      CFeCanc.infCFe = new untClasseSATCancelamento.cancCFeCFeCancInfCFe();
      CFeCanc.infCFe.chCanc = untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.CFeCancelar;
      CFeCanc.infCFe.ide = new untClasseSATCancelamento.cancCFeCFeCancInfCFeIde();
      CFeCanc.infCFe.ide.CNPJ = b.CNPJSoftwareHouseSAT;
      CFeCanc.infCFe.ide.signAC = b.SignACSAT;
      // The NumeroCaixa text becomes an integer and is padded to three digits by the "000" mask:
      // "7" gives "007" and "12" gives "012".
      CFeCanc.infCFe.ide.numeroCaixa = Elrevia.Vcl.Units.SysUtils.FormatFloat("000", Elrevia.Vcl.Units.SysUtils.StrToInt(untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.NumeroCaixa));
      CFeCanc.infCFe.emit = new untClasseSATCancelamento.cancCFeCFeCancInfCFeEmit();
      CFeCanc.infCFe.dest = new untClasseSATCancelamento.cancCFeCFeCancInfCFeDest();
      CFeCanc.infCFe.total = new untClasseSATCancelamento.cancCFeCFeCancInfCFeTotal();
      Elrevia.Vcl.TStringList ArqRetorno = default(Elrevia.Vcl.TStringList);
      System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
      untRotinas.Units.untRotinas.GeraLog((("Criou objeto XML CFe de Cancelamento"))+"", b);
      // The remittance path gains three folder levels cut from today's DateToStr text, the pieces
      // __n96faef23f3f411bd0cf79c45 takes at (1, 4), (6, 2) and (9, 2). Each level is created when
      // missing before the next is added under it, and the names follow the system's short date
      // format.
      b.PastaXMLRemessaSAT = (b.PastaXMLRemessaSAT)+"\\"+((Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 1, 4)));
      if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(b.PastaXMLRemessaSAT))
      {
        Elrevia.Vcl.Units.SysUtils.CreateDir(b.PastaXMLRemessaSAT);
      }
      b.PastaXMLRemessaSAT = (b.PastaXMLRemessaSAT)+"\\"+((Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 6, 2)));
      if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(b.PastaXMLRemessaSAT))
      {
        Elrevia.Vcl.Units.SysUtils.CreateDir(b.PastaXMLRemessaSAT);
      }
      b.PastaXMLRemessaSAT = (b.PastaXMLRemessaSAT)+"\\"+((Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 9, 2)));
      if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(b.PastaXMLRemessaSAT))
      {
        Elrevia.Vcl.Units.SysUtils.CreateDir(b.PastaXMLRemessaSAT);
      }
      // GeraXML gets the path <remittance folder>\<CFeCancelar>-canc.xml and returns the document
      // whose InnerXml is what CancelarUltimaVenda sends.
      doc = CFeCanc.GeraXML((((b.PastaXMLRemessaSAT)+"\\")+(untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.CFeCancelar))+"-canc.xml");
      untRotinas.Units.untRotinas.GeraLog((("Serializou o objeto CFe de Cancelamento para o objeto XML"))+"", b);
      // The return path gets the same three dated levels in the same order; the returned XML is
      // saved there under the same file name as the remittance.
      b.PastaXMLRetornoSAT = (b.PastaXMLRetornoSAT)+"\\"+((Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 1, 4)));
      if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(b.PastaXMLRetornoSAT))
      {
        Elrevia.Vcl.Units.SysUtils.CreateDir(b.PastaXMLRetornoSAT);
      }
      b.PastaXMLRetornoSAT = (b.PastaXMLRetornoSAT)+"\\"+((Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 6, 2)));
      if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(b.PastaXMLRetornoSAT))
      {
        Elrevia.Vcl.Units.SysUtils.CreateDir(b.PastaXMLRetornoSAT);
      }
      b.PastaXMLRetornoSAT = (b.PastaXMLRetornoSAT)+"\\"+((Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 9, 2)));
      if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(b.PastaXMLRetornoSAT))
      {
        Elrevia.Vcl.Units.SysUtils.CreateDir(b.PastaXMLRetornoSAT);
      }
      string arq = "";
      string[] arr = null;
      Elrevia.Delphi.Text myFile = default(Elrevia.Delphi.Text);
      byte[] RetornoBase64_Bytes = default(byte[]);
      string RetornoBase64_XML = "";
      System.Xml.XmlDocument xml_base64 = null;
      string PathArq = "";
      try
      {
        // FormStyle goes to fsNormal while the cancellation runs and back to fsStayOnTop at the
        // end of the try; on a failure the catch leaves it at fsNormal.
        this.FormStyle = Elrevia.Vcl.TFormStyle.fsNormal;
        // arq is the reply as one text; it is split on "|" below, and arr[1] and arr[6] are the
        // pieces read.
        arq = untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.CancelarUltimaVenda(b.CodigoAtivacaoSAT, untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.CFeCancelar, doc.InnerXml);
        // The whole reply is kept as a line in <PastaTXTRetornoSAT>\<CFeCancelar>-canc.txt through
        // myFile before it is parsed.
        Elrevia.Delphi.Units.System.__na044272106ae1f054dd32890(ref myFile, (((b.PastaTXTRetornoSAT)+"\\")+(untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.CFeCancelar))+"-canc.txt");
        Elrevia.Delphi.Units.System.__n7dd30df0ee08fa2fa5829c2f(myFile);
        Elrevia.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
        myFile.WriteWideString(arq, 0).WriteLn();
        Elrevia.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
        arr = arq.Split('|');
        Elrevia.Delphi.Units.System.__nd73bff9837e11f3bfecdee3e(myFile);
        Elrevia.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
        ArqRetorno = new Elrevia.Vcl.TStringList();
        // arr[6] is decoded from Base64 as UTF-8 XML only when __n5c13c701d68c16d38d30a747 gives 0
        // for arr[1] and "07000". Any other reply leaves ArqRetorno empty, so nothing is printed.
        // A reply with too few pieces for arr[1], or for arr[6] in this branch, throws and lands
        // in the catch.
        if (0 == Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(arr[1], "07000"))
        {
          RetornoBase64_Bytes = System.Convert.FromBase64String(arr[6]);
          RetornoBase64_XML = System.Text.Encoding.UTF8.GetString(RetornoBase64_Bytes);
          xml_base64 = new System.Xml.XmlDocument();
          // With XmlResolver null, LoadXml does not fetch DTDs or other external resources the
          // decoded text names.
          xml_base64.XmlResolver = null;
          xml_base64.LoadXml(RetornoBase64_XML);
          PathArq = (((b.PastaXMLRetornoSAT)+"\\")+(untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.CFeCancelar))+"-canc.xml";
          xml_base64.Save(PathArq);
          // The saved path, followed by "|", is the one entry ImprimeCFeCancelamento gets below.
          ArqRetorno.Add((PathArq)+"|");
        }
        this.FormStyle = Elrevia.Vcl.TFormStyle.fsStayOnTop;
      }
      catch (System.Exception E)
      {
        // __n27183e02080b4dd4d85181a9 holds E only while the message shows and Fechar runs with
        // tfAplicacao.
        Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
        System.Windows.Forms.MessageBox.Show(("Falha ao cancelar venda com a seguinte mensagem: \r\r"+E.Message) + "", "Falha na conexão", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
        Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
      }
      // arr stays null when the failure came before Split, and then no status message shows.
      if (b.ExibirMensagens)
      {
        this.FormStyle = Elrevia.Vcl.TFormStyle.fsNormal;
        // The message takes as many pieces as the reply has. With four or more pieces, such as
        // "a|b|c|d", it shows arr[1], arr[2] and arr[3]. With exactly three it shows arr[1] and
        // arr[2], and with fewer it shows nothing.
        if ((arr != null ? arr.Length : 0) > 3)
        {
          System.Windows.Forms.MessageBox.Show("Status "+arr[1]+" - "+arr[2]+"-"+arr[3]+" em "+Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now())+" as "+Elrevia.Vcl.Units.SysUtils.TimeToStr(Elrevia.Vcl.Units.SysUtils.Now())+".", "Enviar Dados Venda", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
        else if ((arr != null ? arr.Length : 0) > 2)
        {
          System.Windows.Forms.MessageBox.Show("Status "+arr[1]+" - "+arr[2]+" em "+Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now())+" as "+Elrevia.Vcl.Units.SysUtils.TimeToStr(Elrevia.Vcl.Units.SysUtils.Now())+".", "Enviar Dados Venda", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
        this.FormStyle = Elrevia.Vcl.TFormStyle.fsStayOnTop;
      }
      // Printing runs only when the returned XML was saved. ArqRetorno is null when the failure
      // came before it was made, and empty when the check above did not give 0.
      if (ArqRetorno != null && ArqRetorno.Count > 0)
      {
        this.FormStyle = Elrevia.Vcl.TFormStyle.fsNormal;
        this.lblConectando.Caption = "Gerando Impressão do CFe Cancelamento...";
        this.lblConectando.Alignment = Elrevia.Vcl.TAlignment.taCenter;
        untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.frmSATCancelarUltimaVenda.Refresh();
        untRotinas.Units.untRotinas.ImprimeCFeCancelamento(ArqRetorno, "", "", "");
        this.FormStyle = Elrevia.Vcl.TFormStyle.fsStayOnTop;
      }
      ArqRetorno.Free();
      b.Free();
      // Fechar with tfForm ends this form on every path that reaches here, success or failure.
      untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfForm);
    }
    
    public TfrmSATCancelarUltimaVenda(System.ComponentModel.Component AOwner) : 
        base(AOwner)
    {
    }
    
    [Elrevia.Delphi.TIdentifierAttribute("CreateNew")]
    public TfrmSATCancelarUltimaVenda(System.ComponentModel.Component AOwner, int Dummy, Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 b) : 
        base(AOwner, Dummy, b)
    {
    }
  }
}
