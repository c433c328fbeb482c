namespace untClasseSATCFe
{
  [System.Serializable]
  [Elrevia.Delphi.TUnitNameAttribute("untClasseSATCFe")]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  public partial class envCFeCFeInfCFeObsFisco
  {
    internal string fxTexto;
    
    internal string fxCampo;
    
    [System.ComponentModel.BrowsableAttribute(false)]
    public string xTexto
    {
      get
      {
        string Result = this.fxTexto;
        return Result;
      }
      set
      {
        this.fxTexto = value;
      }
    }
    
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string xCampo
    {
      get
      {
        string Result = this.fxCampo;
        return Result;
      }
      set
      {
        this.fxCampo = value;
      }
    }
    
    public void Free()
    {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
    {
      Elrevia.Delphi.__na21253d601aa31a4612b438b Result = Elrevia.Delphi.TObjectHelper.ClassType(this);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(((byte)(4)))]
    public static string ClassName(lf Self)
    {
      string Result = Elrevia.Delphi.TObjectHelper.ClassName(Self);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(((byte)(4)))]
    public static bool ClassNameIs(lf Self, string Name)
    {
      bool Result = Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(((byte)(4)))]
    [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(lf Self)
    {
      Elrevia.Delphi.__na21253d601aa31a4612b438b Result = Elrevia.Delphi.TObjectHelper.ClassParent(Self);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(((byte)(4)))]
    public static System.Type ClassInfo(lf Self)
    {
      System.Type Result = Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(((byte)(4)))]
    public static bool InheritsFrom(lf Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
    {
      bool Result = Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(((byte)(4)))]
    public static System.Reflection.MemberInfo MethodAddress(lf Self, string AName)
    {
      System.Reflection.MemberInfo Result = Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(((byte)(4)))]
    public static string MethodName(lf Self, System.Reflection.MemberInfo ACode)
    {
      string Result = Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
      return Result;
    }
    
    public object FieldAddress(string AName)
    {
      object Result = Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
      return Result;
    }
    
    public void Dispatch(ref object Message)
    {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
  }
}

namespace DMCFe
{
  [Elrevia.Delphi.TUnitNameAttribute("DMCFe")]
  public class TDM2 : Elrevia.Vcl.TDataModule
  {
    public Taldara.Rave.TRvProject RvProject1;
    
    public Taldara.Rave.TRvSystem RvSystem1;
    
    public Taldara.Rave.TRvRenderPDF RvRenderPDF1;
    
    public Taldara.Rave.TRvRenderHTML RvRenderHTML1;
    
    public Taldara.Rave.TRvRenderRTF RvRenderRTF1;
    
    public Taldara.Rave.TRvRenderText RvRenderText1;
    
    public Elrevia.Vcl.TClientDataSet cdsCFe;
    
    public Taldara.Rave.TRvDataSetConnection RvDscCFe;
    
    public Elrevia.Vcl.TStringField cdsCFeId;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_xNome;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_xFant;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_xLgr;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_nro;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_xCpl;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_xBairro;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_xMun;
    
    public Elrevia.Vcl.TStringField cdsCFeide_cUF;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_CNPJ;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_IE;
    
    public Elrevia.Vcl.TStringField cdsCFeemit_IM;
    
    public Elrevia.Vcl.TStringField cdsCFedest_CPFCNPJ;
    
    public Elrevia.Vcl.TStringField cdsCFedest_xNome;
    
    public Elrevia.Vcl.TStringField cdsCFeide_nserieSAT;
    
    public Elrevia.Vcl.TStringField cdsCFeide_nCFe;
    
    public Elrevia.Vcl.TClientDataSet cdsCFeDet;
    
    public Taldara.Rave.TRvDataSetConnection RvDscCFeDet;
    
    public Elrevia.Vcl.TStringField cdsCFeDetId;
    
    public Elrevia.Vcl.TStringField cdsCFeDetnItem;
    
    public Elrevia.Vcl.TStringField cdsCFeDetcProd;
    
    public Elrevia.Vcl.TStringField cdsCFeDetxProd;
    
    public Elrevia.Vcl.TStringField cdsCFeDetuCom;
    
    public Elrevia.Vcl.TClientDataSet cdsCFePgto;
    
    public Taldara.Rave.TRvDataSetConnection RvDscCFePgto;
    
    public Elrevia.Vcl.TStringField cdsCFePgtoId;
    
    public Elrevia.Vcl.TStringField cdsCFePgtocMP;
    
    public Elrevia.Vcl.TClientDataSet cdsCFeObsFisco;
    
    public Elrevia.Vcl.TStringField StringField1;
    
    public Taldara.Rave.TRvDataSetConnection RvDscCFeObsFisco;
    
    public Elrevia.Vcl.TStringField cdsCFeObsFiscoxCampo;
    
    public Elrevia.Vcl.TStringField cdsCFeObsFiscoxTexto;
    
    public Elrevia.Vcl.TStringField cdsCFeentrega_xLgr;
    
    public Elrevia.Vcl.TStringField cdsCFeentrega_nro;
    
    public Elrevia.Vcl.TStringField cdsCFeentrega_xCpl;
    
    public Elrevia.Vcl.TStringField cdsCFeentrega_xBairro;
    
    public Elrevia.Vcl.TStringField cdsCFeentrega_xMun;
    
    public Elrevia.Vcl.TStringField cdsCFeentrega_UF;
    
    public Elrevia.Vcl.TStringField cdsCFeinfadic_infCpl;
    
    public Elrevia.Vcl.TFloatField cdsCFetotal_vProd;
    
    public Elrevia.Vcl.TFloatField cdsCFetotal_vDescSubtot;
    
    public Elrevia.Vcl.TFloatField cdsCFetotal_vAcresSubtot;
    
    public Elrevia.Vcl.TFloatField cdsCFetotal_vCFe;
    
    public Elrevia.Vcl.TFloatField cdsCFepgto_vTroco;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetqCom;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetvUnCom;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetvProd;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetvDesc;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetvOutro;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetvRatDesc;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetvRatAcr;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetimposto_vItem12741;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetissqn_vDeducISSQN;
    
    public Elrevia.Vcl.TFloatField cdsCFeDetissqn_vBC;
    
    public Elrevia.Vcl.TStringField cdsCFeObsFiscoseq;
    
    public Elrevia.Vcl.TStringField cdsCFePgtoseq;
    
    public Elrevia.Vcl.TStringField cdsCFeIdFormatado;
    
    public Elrevia.Vcl.TFloatField cdsCFePgtovMP;
    
    public Elrevia.Vcl.TFloatField cdsCFetotal_vCFeLei12741;
    
    public Elrevia.Vcl.TFloatField cdsCFetotal_DescontosAcrescimos;
    
    public Elrevia.Vcl.TBooleanField cdsCFeDetimpDescontoItem;
    
    public Elrevia.Vcl.TBooleanField cdsCFeDetimpAcrescimoItem;
    
    public Elrevia.Vcl.TBooleanField cdsCFeDetimpRateioDesconto;
    
    public Elrevia.Vcl.TBooleanField cdsCFeDetimpRateioAcrescimo;
    
    public Elrevia.Vcl.TBooleanField cdsCFeDetimpDeducaoISSQN;
    
    public Elrevia.Vcl.TBooleanField cdsCFeDetimpBaseCalculoISSQN;
    
    public Elrevia.Vcl.TDateTimeField cdsCFeide_dEmi;
    
    public Elrevia.Vcl.TDateTimeField cdsCFeide_hEmi;
    
    public Elrevia.Vcl.TBlobField cdsCFeide_QRCode;
    
    public Elrevia.Vcl.TDateTimeField cdsCFecanc_dEmi;
    
    public Elrevia.Vcl.TDateTimeField cdsCFecanc_hEmi;
    
    public Elrevia.Vcl.TStringField cdsCFecanc_chCanc;
    
    public Elrevia.Vcl.TStringField cdsCFecanc_chCancFormatado;
    
    public Elrevia.Vcl.TGraphicField cdsCFecanc_QRCode;
    
    public TDM2(System.ComponentModel.Component AOwner) : 
        base(AOwner)
    {
    }
    
    [Elrevia.Delphi.TIdentifierAttribute("CreateNew")]
    public TDM2(System.ComponentModel.Component AOwner, int Dummy, Elrevia.Vcl.TDataModule.__nd1a772a4158d8e747f033a34 b) : 
        base(AOwner, Dummy, b)
    {
    }
  }
}

namespace untSATCancelarUltimaVenda
{
  [Elrevia.Delphi.TUnitNameAttribute("untSATCancelarUltimaVenda")]
  public class TfrmSATCancelarUltimaVenda : Elrevia.Vcl.TForm
  {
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
      untClasseConfig.TConfig b = new untClasseConfig.TConfig();
      b = ((untClasseConfig.TConfig)(b.GerarObjeto()));
      if (!b.ExibirTelas)
      {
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
      this.Refresh();
      if (!untRotinas.Units.untRotinas.VerificaDLLSAT(b.DLLFabricanteSAT))
      {
        Elrevia.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
      }
      untClasseSATCancelamento.cancCFeCFeCanc CFeCanc = new untClasseSATCancelamento.cancCFeCFeCanc();
      CFeCanc.infCFe = new untClasseSATCancelamento.cancCFeCFeCancInfCFe();
      CFeCanc.infCFe.chCanc = untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.CFeCancelar;
      CFeCanc.infCFe.ide = new untClasseSATCancelamento.cancCFeCFeCancInfCFeIde();
      CFeCanc.infCFe.ide.CNPJ = b.CNPJSoftwareHouseSAT;
      CFeCanc.infCFe.ide.signAC = b.SignACSAT;
      CFeCanc.infCFe.ide.numeroCaixa = Elrevia.Vcl.Units.SysUtils.FormatFloat("000", Elrevia.Vcl.Units.SysUtils.StrToInt(untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.NumeroCaixa));
      CFeCanc.infCFe.emit = new untClasseSATCancelamento.cancCFeCFeCancInfCFeEmit();
      CFeCanc.infCFe.dest = new untClasseSATCancelamento.cancCFeCFeCancInfCFeDest();
      CFeCanc.infCFe.total = new untClasseSATCancelamento.cancCFeCFeCancInfCFeTotal();
      Elrevia.Vcl.TStringList ArqRetorno = default(Elrevia.Vcl.TStringList);
      System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
      untRotinas.Units.untRotinas.GeraLog((("Criou objeto XML CFe de Cancelamento"))+"", b);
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
      doc = CFeCanc.GeraXML((((b.PastaXMLRemessaSAT)+"\\")+(untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.CFeCancelar))+"-canc.xml");
      untRotinas.Units.untRotinas.GeraLog((("Serializou o objeto CFe de Cancelamento para o objeto XML"))+"", b);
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
        this.FormStyle = Elrevia.Vcl.TFormStyle.fsNormal;
        arq = untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.CancelarUltimaVenda(b.CodigoAtivacaoSAT, untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.CFeCancelar, doc.InnerXml);
        Elrevia.Delphi.Units.System.__na044272106ae1f054dd32890(ref myFile, (((b.PastaTXTRetornoSAT)+"\\")+(untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.CFeCancelar))+"-canc.txt");
        Elrevia.Delphi.Units.System.__n7dd30df0ee08fa2fa5829c2f(myFile);
        Elrevia.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
        myFile.WriteWideString(arq, 0).WriteLn();
        Elrevia.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
        arr = arq.Split('|');
        Elrevia.Delphi.Units.System.__nd73bff9837e11f3bfecdee3e(myFile);
        Elrevia.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
        ArqRetorno = new Elrevia.Vcl.TStringList();
        if (0 == Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(arr[1], "07000"))
        {
          RetornoBase64_Bytes = System.Convert.FromBase64String(arr[6]);
          RetornoBase64_XML = System.Text.Encoding.UTF8.GetString(RetornoBase64_Bytes);
          xml_base64 = new System.Xml.XmlDocument();
          xml_base64.XmlResolver = null;
          xml_base64.LoadXml(RetornoBase64_XML);
          PathArq = (((b.PastaXMLRetornoSAT)+"\\")+(untSATCancelarUltimaVenda.Units.untSATCancelarUltimaVenda.CFeCancelar))+"-canc.xml";
          xml_base64.Save(PathArq);
          ArqRetorno.Add((PathArq)+"|");
        }
        this.FormStyle = Elrevia.Vcl.TFormStyle.fsStayOnTop;
      }
      catch (System.Exception E)
      {
        Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
        System.Windows.Forms.MessageBox.Show(("Falha ao cancelar venda com a seguinte mensagem: \r\r"+E.Message) + "", "Falha na conexão", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
        Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
      }
      if (b.ExibirMensagens)
      {
        this.FormStyle = Elrevia.Vcl.TFormStyle.fsNormal;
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

namespace untClasseSATCancelamento
{
  [System.Serializable]
  [Elrevia.Delphi.TUnitNameAttribute("untClasseSATCancelamento")]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  [System.Xml.Serialization.XmlRootAttribute("CFeCanc", IsNullable = false)]
  public class cancCFeCFeCanc : untClasseBase.TObjetoBase
  {
    internal untClasseSATCancelamento.cancCFeCFeCancInfCFe finfCFe;
    
    internal System.Xml.XmlElement fany;
    
    [System.ComponentModel.BrowsableAttribute(false)]
    public untClasseSATCancelamento.cancCFeCFeCancInfCFe infCFe
    {
      get
      {
        untClasseSATCancelamento.cancCFeCFeCancInfCFe Result = this.finfCFe;
        return Result;
      }
      set
      {
        this.finfCFe = value;
      }
    }
    
    [System.Xml.Serialization.XmlAnyElementAttribute()]
    [System.ComponentModel.BrowsableAttribute(false)]
    public System.Xml.XmlElement Any
    {
      get
      {
        System.Xml.XmlElement Result = this.fany;
        return Result;
      }
      set
      {
        this.fany = value;
      }
    }
  }
}
