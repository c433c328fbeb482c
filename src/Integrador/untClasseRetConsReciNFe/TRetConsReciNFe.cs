namespace untClasseRetConsReciNFe
{
  using System.Xml.Serialization;
  using System.Diagnostics;
  using System.ComponentModel;
  using Elrevia.Delphi;
  using System;
  using System.Security.Permissions;
  using System.CodeDom.Compiler;
  using untClasseRetEnvNFe;
  
  
  [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
  [XmlRootAttribute("retConsReciNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
  [TUnitNameAttribute("untClasseRetConsReciNFe")]
  public class TRetConsReciNFe : untClasseBase.TRetObjetoBase
  {
    
    internal string ftpAmb;
    
    internal string fverAplic;
    
    internal string fnRec;
    
    internal string fcStat;
    
    internal string fxMotivo;
    
    internal string fcUF;
    
    internal TProtNFe[] fprotNFe;
    
    internal string fversao;
    
    [BrowsableAttribute(false)]
    public string tpAmb
    {
      get
      {
        var Result = this.ftpAmb;
        return Result;
      }
      set
      {
        this.ftpAmb = value;
      }
    }
    
    [XmlElementAttribute(DataType="token")]
    [BrowsableAttribute(false)]
    public string verAplic
    {
      get
      {
        var Result = this.fverAplic;
        return Result;
      }
      set
      {
        this.fverAplic = value;
      }
    }
    
    [XmlElementAttribute(DataType="token")]
    [BrowsableAttribute(false)]
    public string nRec
    {
      get
      {
        var Result = this.fnRec;
        return Result;
      }
      set
      {
        this.fnRec = value;
      }
    }
    
    [XmlElementAttribute(DataType="token")]
    [BrowsableAttribute(false)]
    public string cStat
    {
      get
      {
        var Result = this.fcStat;
        return Result;
      }
      set
      {
        this.fcStat = value;
      }
    }
    
    [XmlElementAttribute(DataType="token")]
    [BrowsableAttribute(false)]
    public string xMotivo
    {
      get
      {
        var Result = this.fxMotivo;
        return Result;
      }
      set
      {
        this.fxMotivo = value;
      }
    }
    
    [BrowsableAttribute(false)]
    public string cUF
    {
      get
      {
        var Result = this.fcUF;
        return Result;
      }
      set
      {
        this.fcUF = value;
      }
    }
    
    [XmlElementAttribute("protNFe")]
    [BrowsableAttribute(false)]
    public TProtNFe[] protNFe
    {
      get
      {
        var Result = this.fprotNFe;
        return Result;
      }
      set
      {
        this.fprotNFe = value;
      }
    }
    
    [XmlAttributeAttribute(DataType="token")]
    [BrowsableAttribute(false)]
    public string versao
    {
      get
      {
        var Result = this.fversao;
        return Result;
      }
      set
      {
        this.fversao = value;
      }
    }
    
    public void SetaOcorProtNFe(int Tam)
    {
      TRetConsReciNFe Self = this;
      int i_;
      int v_;
      TProtNFe[] _protNFe = null;
      var atualVetor_2 = this.fprotNFe;
      var length_2 = ((Tam<0)?(0):(Tam));
      _protNFe = new TProtNFe[length_2];
      TProtNFe[] newVetor_2 = (TProtNFe[])(_protNFe as Array);
      if (Tam>0 && atualVetor_2!=null)
      {
        var nTam = atualVetor_2.Length;
        if (nTam>Tam)
            nTam = Tam;
        if (nTam>0)
            Array.Copy(atualVetor_2,newVetor_2,nTam);
      }
      Self.fprotNFe = (TProtNFe[])(_protNFe as Array);
      i_ = 0;
      v_ = (Tam -1);
      if (v_>=i_) 
      {
        v_++;
        do {
          protNFe[i_] = new TProtNFe();
          i_++;
        } while (i_!=v_);
      }
    }
    
    static TRetConsReciNFe()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseRetConsReciNFe.Units.untClasseRetConsReciNFe).TypeHandle);
    }
  }
}
