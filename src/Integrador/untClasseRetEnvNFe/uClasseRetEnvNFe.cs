namespace untClasseRetEnvNFe
{
  using System.Xml.Serialization;
  using System.Diagnostics;
  using System.ComponentModel;
  using Elrevia.Delphi;
  using System;
  using System.Reflection;
  using System.Runtime.InteropServices;
  using System.CodeDom.Compiler;
  
  
  [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  [TUnitNameAttribute("untClasseRetEnvNFe")]
  public class TProtNFeInfProt
  {
    
    internal string ftpAmb;
    
    internal string fverAplic;
    
    internal string fchNFe;
    
    internal System.DateTime fdhRecbto;
    
    internal string fnProt;
    
    internal byte[] fdigVal;
    
    internal string fcStat;
    
    internal string fxMotivo;
    
    internal string fcMsg;
    
    internal string fxMsg;
    
    internal string fid;
    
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
    public string chNFe
    {
      get
      {
        var Result = this.fchNFe;
        return Result;
      }
      set
      {
        this.fchNFe = value;
      }
    }
    
    [BrowsableAttribute(false)]
    public System.DateTime dhRecbto
    {
      get
      {
        var Result = this.fdhRecbto;
        return Result;
      }
      set
      {
        this.fdhRecbto = value;
      }
    }
    
    [XmlElementAttribute(DataType="token")]
    [BrowsableAttribute(false)]
    public string nProt
    {
      get
      {
        var Result = this.fnProt;
        return Result;
      }
      set
      {
        this.fnProt = value;
      }
    }
    
    [XmlElementAttribute(DataType="base64Binary")]
    [BrowsableAttribute(false)]
    public byte[] digVal
    {
      get
      {
        return this.fdigVal;
      }
      set
      {
        this.fdigVal = value;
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
    
    [XmlElementAttribute(DataType="token")]
    [BrowsableAttribute(false)]
    public string cMsg
    {
      get
      {
        var Result = this.fcMsg;
        return Result;
      }
      set
      {
        this.fcMsg = value;
      }
    }
    
    [XmlElementAttribute(DataType="token")]
    [BrowsableAttribute(false)]
    public string xMsg
    {
      get
      {
        var Result = this.fxMsg;
        return Result;
      }
      set
      {
        this.fxMsg = value;
      }
    }
    
    [XmlAttributeAttribute(DataType="ID")]
    [BrowsableAttribute(false)]
    public string Id
    {
      get
      {
        var Result = this.fid;
        return Result;
      }
      set
      {
        this.fid = value;
      }
    }
    
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(TClass))]
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethod(MethodKind.mkStaticMethod)]
    public static string ClassName(TClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(MethodKind.mkStaticMethod)]
    public static bool ClassNameIs(TClass Self, [In()] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(MethodKind.mkStaticMethod)]
    [return: TAliasType(typeof(TClass))]
    public static TClass ClassParent(TClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(MethodKind.mkStaticMethod)]
    public static Type ClassInfo(TClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(MethodKind.mkStaticMethod)]
    public static bool InheritsFrom(TClass Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(MethodKind.mkStaticMethod)]
    public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In()] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(MethodKind.mkStaticMethod)]
    public static string MethodName(TClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([In()] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    static TProtNFeInfProt()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseRetEnvNFe.Units.untClasseRetEnvNFe).TypeHandle);
    }
  }
  
  [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute("protNFe", Namespace="http://www.portalfiscal.inf.br/nfe")]
  [TUnitNameAttribute("untClasseRetEnvNFe")]
  public class TProtNFe : untClasseBase.TRetObjetoBase
  {
    
    internal TProtNFeInfProt finfProt;
    
    internal untClasseAssinaturaDigital.SignatureType fsignature;
    
    internal string fversao;
    
    [BrowsableAttribute(false)]
    public TProtNFeInfProt infProt
    {
      get
      {
        var Result = this.finfProt;
        return Result;
      }
      set
      {
        this.finfProt = value;
      }
    }
    
    [XmlElementAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    [BrowsableAttribute(false)]
    public untClasseAssinaturaDigital.SignatureType Signature
    {
      get
      {
        var Result = this.fsignature;
        return Result;
      }
      set
      {
        this.fsignature = value;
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
    
    static TProtNFe()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseRetEnvNFe.Units.untClasseRetEnvNFe).TypeHandle);
    }
  }
  
  [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  [TUnitNameAttribute("untClasseRetEnvNFe")]
  public class TRetEnviNFeInfRec
  {
    
    internal string fnRec;
    
    internal string ftMed;
    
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
    
    [BrowsableAttribute(false)]
    [XmlElementAttribute(DataType="token")]
    public string tMed
    {
      get
      {
        var Result = this.ftMed;
        return Result;
      }
      set
      {
        this.ftMed = value;
      }
    }
    
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(TClass))]
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethod(MethodKind.mkStaticMethod)]
    public static string ClassName(TClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(MethodKind.mkStaticMethod)]
    public static bool ClassNameIs(TClass Self, [In()] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(MethodKind.mkStaticMethod)]
    [return: TAliasType(typeof(TClass))]
    public static TClass ClassParent(TClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(MethodKind.mkStaticMethod)]
    public static Type ClassInfo(TClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(MethodKind.mkStaticMethod)]
    public static bool InheritsFrom(TClass Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(MethodKind.mkStaticMethod)]
    public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In()] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(MethodKind.mkStaticMethod)]
    public static string MethodName(TClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([In()] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    static TRetEnviNFeInfRec()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseRetEnvNFe.Units.untClasseRetEnvNFe).TypeHandle);
    }
  }
}
