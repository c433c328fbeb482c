namespace untClasseEnviNFe
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Xml.Serialization;
  using Elrevia.Delphi;

  [Serializable()]
  [DebuggerStepThrough()]
  [System.ComponentModel.DesignerCategory("code")]
  [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
  [TUnitNameAttribute("untClasseEnviNFe")]
  public class TNFeInfNFeInfIntermed : System.Object
  {
    internal string fcNPJ;
    internal string fidCadIntTran;
    [System.ComponentModel.Browsable(false)]
    public string CNPJ
    {
      get
      {
        return fcNPJ;
      }
      set
      {
        fcNPJ = value;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public string idCadIntTran
    {
      get
      {
        return fidCadIntTran;
      }
      set
      {
        fidCadIntTran = value;
      }
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    public TNFeInfNFeInfIntermed()
    {
    }
  }

  [Serializable()]
  [System.Xml.Serialization.XmlType("gPgto", Namespace="http://www.portalfiscal.inf.br/nfe")]
  [System.ComponentModel.DesignerCategory("code")]
  [TUnitNameAttribute("untClasseEnviNFe")]
  [DebuggerStepThrough()]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
  public class TPgtoVincGPgto : System.Object
  {
    internal string ftpMeioPgto;
    internal string fcNPJReceb;
    internal string fcNPJBasePSP;
    internal string fnPag;
    internal string fidTransacao;
    internal void SettpMeioPgto(string tpMeioPgto)
    {
      ftpMeioPgto = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpMeioPgto);
    }

    internal void SetcNPJReceb(string cNPJReceb)
    {
      fcNPJReceb = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cNPJReceb);
    }

    internal void SetcNPJBasePSP(string cNPJBasePSP)
    {
      fcNPJBasePSP = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cNPJBasePSP);
    }

    internal void SetnPag(string nPag)
    {
      fnPag = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nPag);
    }

    internal void SetidTransacao(string idTransacao)
    {
      fidTransacao = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(idTransacao);
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string tpMeioPgto
    {
      get
      {
        return ftpMeioPgto;
      }
      set
      {
        SettpMeioPgto(value);
      }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string CNPJReceb
    {
      get
      {
        return fcNPJReceb;
      }
      set
      {
        SetcNPJReceb(value);
      }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string CNPJBasePSP
    {
      get
      {
        return fcNPJBasePSP;
      }
      set
      {
        SetcNPJBasePSP(value);
      }
    }

    [System.Xml.Serialization.XmlAttribute(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string nPag
    {
      get
      {
        return fnPag;
      }
      set
      {
        SetnPag(value);
      }
    }

    [System.Xml.Serialization.XmlAttribute(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string idTransacao
    {
      get
      {
        return fidTransacao;
      }
      set
      {
        SetidTransacao(value);
      }
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }
  }

  [Serializable()]
  [TUnitNameAttribute("untClasseEnviNFe")]
  [DebuggerStepThrough()]
  [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
  public class TNFeInfNFePagDetPagCard : System.Object
  {
    internal string ftpIntegra;
    internal string fcNPJ;
    internal string ftBand;
    internal string fcAut;
    internal string fcNPJReceb;
    internal string fidTermPag;
    internal void SettpIntegra(string tpIntegra)
    {
      ftpIntegra = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpIntegra));
    }

    internal void SetcNPJ(string cNPJ)
    {
      fcNPJ = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cNPJ));
    }

    internal void SettBand(string tBand)
    {
      ftBand = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tBand));
    }

    internal void SetcAut(string cAut)
    {
      fcAut = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cAut));
    }

    internal void SetcNPJReceb(string CNPJReceb)
    {
      fcNPJReceb = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(CNPJReceb));
    }

    internal void SetidTermPag(string idTermPag)
    {
      fidTermPag = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(idTermPag));
    }

    [System.ComponentModel.Browsable(false)]
    [System.Xml.Serialization.XmlElement(DataType = "token")]
    public string tpIntegra
    {
      get
      {
        return ftpIntegra;
      }
      set
      {
        SettpIntegra(value);
      }
    }

    [System.ComponentModel.Browsable(false)]
    [System.Xml.Serialization.XmlElement(DataType = "token")]
    public string CNPJ
    {
      get
      {
        return fcNPJ;
      }
      set
      {
        SetcNPJ(value);
      }
    }

    [System.ComponentModel.Browsable(false)]
    [System.Xml.Serialization.XmlElement(DataType = "token")]
    public string tBand
    {
      get
      {
        return ftBand;
      }
      set
      {
        SettBand(value);
      }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string cAut
    {
      get
      {
        return fcAut;
      }
      set
      {
        SetcAut(value);
      }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string CNPJReceb
    {
      get
      {
        return fcNPJReceb;
      }
      set
      {
        SetcNPJReceb(value);
      }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string idTermPag
    {
      get
      {
        return fidTermPag;
      }
      set
      {
        SetidTermPag(value);
      }
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }
  }

  [Serializable()]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
  [TUnitNameAttribute("untClasseEnviNFe")]
  [System.ComponentModel.DesignerCategory("code")]
  [DebuggerStepThrough()]
  [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  public class TNFeInfNFeInfAdic : System.Object
  {
    internal string finfAdFisco;
    internal string finfCpl;
    internal TNFeInfNFeInfAdicObsCont[] fobsCont;
    internal TNFeInfNFeInfAdicObsFisco[] fobsFisco;
    internal TNFeInfNFeInfAdicProcRef[] fprocRef;
    internal void SetinfAdFisco(string infAdFisco)
    {
      finfAdFisco = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(infAdFisco));
    }

    internal void SetinfCpl(string infCpl)
    {
      finfCpl = untTrataStrings.Units.untTrataStrings.VerificaNulo(Elrevia.Vcl.Units.SysUtils.Trim(infCpl));
    }

    [System.ComponentModel.Browsable(false)]
    public string infAdFisco
    {
      get
      {
        return finfAdFisco;
      }
      set
      {
        SetinfAdFisco(value);
      }
    }

    [System.ComponentModel.Browsable(false)]
    public string infCpl
    {
      get
      {
        return finfCpl;
      }
      set
      {
        SetinfCpl(value);
      }
    }

    [System.Xml.Serialization.XmlElement("obsCont")]
    [System.ComponentModel.Browsable(false)]
    public TNFeInfNFeInfAdicObsCont[] obsCont
    {
      get
      {
        return fobsCont;
      }
      set
      {
        fobsCont = value;
      }
    }

    [System.Xml.Serialization.XmlElement("obsFisco")]
    [System.ComponentModel.Browsable(false)]
    public TNFeInfNFeInfAdicObsFisco[] obsFisco
    {
      get
      {
        return fobsFisco;
      }
      set
      {
        fobsFisco = value;
      }
    }

    [System.Xml.Serialization.XmlElement("procRef")]
    [System.ComponentModel.Browsable(false)]
    public TNFeInfNFeInfAdicProcRef[] procRef
    {
      get
      {
        return fprocRef;
      }
      set
      {
        fprocRef = value;
      }
    }

    public void SetaOcorObsCont(int Tam)
    {
      int I;
      int J;
      Array.Resize(ref fobsCont, Math.Max(Tam, 0));
      I = Tam - 1;
      J = 0;
      if (I >= J)
        for(;;)
        {
          obsCont[J] = new TNFeInfNFeInfAdicObsCont();
          if (J == I)
            break;
          ++J;
        }
    }

    public void SetaOcorObsFisco(int Tam)
    {
      int I;
      int J;
      Array.Resize(ref fobsFisco, Math.Max(Tam, 0));
      I = Tam - 1;
      J = 0;
      if (I >= J)
        for(;;)
        {
          obsFisco[J] = new TNFeInfNFeInfAdicObsFisco();
          if (J == I)
            break;
          ++J;
        }
    }

    public void SetaOcorProcRef(int Tam)
    {
      int I;
      int J;
      Array.Resize(ref fprocRef, Math.Max(Tam, 0));
      I = Tam - 1;
      J = 0;
      if (I >= J)
        for(;;)
        {
          procRef[J] = new TNFeInfNFeInfAdicProcRef();
          if (J == I)
            break;
          ++J;
        }
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }
  }

  [Serializable()]
  [TUnitNameAttribute("untClasseEnviNFe")]
  [System.ComponentModel.DesignerCategory("code")]
  [DebuggerStepThrough()]
  [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
  public class TNFeInfNFeInfAdicObsCont : System.Object
  {
    internal string fxTexto;
    internal string fxCampo;
    [System.ComponentModel.Browsable(false)]
    [System.Xml.Serialization.XmlElement(DataType = "token")]
    public string xTexto
    {
      get
      {
        return fxTexto;
      }
      set
      {
        fxTexto = value;
      }
    }

    [System.ComponentModel.Browsable(false)]
    [System.Xml.Serialization.XmlAttribute(DataType = "token")]
    public string xCampo
    {
      get
      {
        return fxCampo;
      }
      set
      {
        fxCampo = value;
      }
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }
  }
}
