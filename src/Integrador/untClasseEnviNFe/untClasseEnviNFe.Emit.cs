namespace untClasseEnviNFe
{
  using System.Xml.Serialization;


  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  [Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
  public partial class TNFeInfNFeEmit
  {
      public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TNFeInfNFeEmit).TypeHandle) { } }
    internal string fitem;

    internal untClasseBase.TipoDocumento fitemElementName;

    internal string fxNome;

    internal string fxFant;

    internal TEndEmi fenderEmit;

    internal string fie;

    internal string fiEST;

    internal string fim;

    internal string fcNAE;

    internal string fcRT;

    internal string fISUFEmit;

    internal void Setitem(string item)
    {
      fitem = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(item);
    }

    internal void SetxNome(string xNome)
    {
      fxNome = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xNome);
    }

    internal void SetxFant(string xFant)
    {
      fxFant = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xFant));
    }

    internal void Setie(string ie)
    {
      fie = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(ie);
    }

    internal void SetiEST(string iEST)
    {
      fiEST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(iEST));
    }

    internal void Setim(string im)
    {
      fim = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(im));
    }

    internal void SetcNAE(string cNAE)
    {
      fcNAE = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cNAE));
    }

    internal void SetcRT(string cRT)
    {
      fcRT = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cRT));
    }

    internal void SetISUFEmit(string ISUFEmit)
    {
      fISUFEmit = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(ISUFEmit));
    }

    [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string), DataType="token")]
    [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string), DataType="token")]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
    [System.ComponentModel.Browsable(false)]
    public string Item
    {
      get
      {
        string result = fitem;
        return result;
      }
    set { Setitem(value); }    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.Browsable(false)]
    public untClasseBase.TipoDocumento ItemElementName
    {
      get
      {
        untClasseBase.TipoDocumento result = fitemElementName;
        return result;
      }
    set
      {
        fitemElementName = value;
      }    }

    [System.ComponentModel.Browsable(false)]
    public string xNome
    {
      get
      {
        string result = fxNome;
        return result;
      }
    set { SetxNome(value); }    }

    [System.ComponentModel.Browsable(false)]
    public string xFant
    {
      get
      {
        string result = fxFant;
        return result;
      }
    set { SetxFant(value); }    }

    [System.ComponentModel.Browsable(false)]
    public TEndEmi enderEmit
    {
      get
      {
        TEndEmi result = fenderEmit;
        return result;
      }
      set
      {
        fenderEmit = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string IE
    {
      get
      {
        string result = fie;
        return result;
      }
    set { Setie(value); }    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string IEST
    {
      get
      {
        string result = fiEST;
        return result;
      }
      set
      {
        SetiEST(value);
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string IM
    {
      get
      {
        string result = fim;
        return result;
      }
    set { Setim(value); }    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string CNAE
    {
      get
      {
        string result = fcNAE;
        return result;
      }
      set
      {
        SetcNAE(value);
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string CRT
    {
      get
      {
        string result = fcRT;
        return result;
      }
    set { SetcRT(value); }    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string ISUFEmit
    {
      get
      {
        string result = fISUFEmit;
        return result;
      }
      set
      {
        SetISUFEmit(value);
      }
    }
            static TNFeInfNFeEmit()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }
    public void Free()
    {
        Elrevia.Delphi.TObjectHelper.Free(this);
    }
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
    {
        return (Elrevia.Delphi.TObjectHelper.ClassType(this));
    }
    [Elrevia.Delphi.TMethod(4u)]
    public static string ClassName(TNFeInfNFeEmit.MetaClass Self)
    {
        return (Elrevia.Delphi.TObjectHelper.ClassName(Self));
    }
    [Elrevia.Delphi.TMethod(4u)]
    public static bool ClassNameIs(TNFeInfNFeEmit.MetaClass Self, [System.Runtime.InteropServices.InAttribute()] string Name)
    {
        return (Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name));
    }
    [Elrevia.Delphi.TMethod(4u)]
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(TNFeInfNFeEmit.MetaClass Self)
    {
        return (Elrevia.Delphi.TObjectHelper.ClassParent(Self));
    }
    [Elrevia.Delphi.TMethod(4u)]
    public static System.Type ClassInfo(TNFeInfNFeEmit.MetaClass Self)
    {
        return (Elrevia.Delphi.TObjectHelper.ClassInfo(Self));
    }
    [Elrevia.Delphi.TMethod(4u)]
    public static bool InheritsFrom(TNFeInfNFeEmit.MetaClass Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
    {
        return (Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass));
    }
    [Elrevia.Delphi.TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TNFeInfNFeEmit.MetaClass Self, [System.Runtime.InteropServices.InAttribute()] string AName)
    {
        return (Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName));
    }
    [Elrevia.Delphi.TMethod(4u)]
    public static string MethodName(TNFeInfNFeEmit.MetaClass Self, System.Reflection.MemberInfo ACode)
    {
        return (Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode));
    }
    public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
    {
        return (Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName));
    }
    public void Dispatch(ref object Message)
    {
        Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
  [Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
  public partial class TEndEmi
  {
      public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TEndEmi).TypeHandle) { } }
    internal string fxLgr;

    internal string fnro;

    internal string fxCpl;

    internal string fxBairro;

    internal string fcMun;

    internal string fxMun;

    internal string fuf;

    internal string fcEP;

    internal string fcPais;

    internal string fxPais;

    internal string ffone;

    internal void SetxLgr(string xLgr)
    {
      fxLgr = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xLgr);
    }

    internal void Setnro(string nro)
    {
      fnro = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nro);
    }

    internal void SetxCpl(string xCpl)
    {
      fxCpl = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xCpl));
    }

    internal void SetxBairro(string xBairro)
    {
      fxBairro = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xBairro);
    }

    internal void SetcMun(string cMun)
    {
      fcMun = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cMun);
    }

    internal void SetxMun(string xMun)
    {
      fxMun = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xMun));
    }

    internal void Setuf(string uf)
    {
      fuf = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uf.ToUpper());
    }

    internal void SetcEP(string cEP)
    {
      fcEP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cEP));
    }

    internal void SetcPais(string cPais)
    {
      fcPais = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cPais));
    }

    internal void SetxPais(string xPais)
    {
      fxPais = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xPais));
    }

    internal void Setfone(string fone)
    {
      ffone = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fone));
    }

    [System.ComponentModel.Browsable(false)]
    public string xLgr
    {
      get
      {
        string result = fxLgr;
        return result;
      }
    set { SetxLgr(value); }    }

    [System.ComponentModel.Browsable(false)]
    public string nro
    {
      get
      {
        string result = fnro;
        return result;
      }
      set
      {
        Setnro(value);
      }
    }

    [System.ComponentModel.Browsable(false)]
    public string xCpl
    {
      get
      {
        string result = fxCpl;
        return result;
      }
    set { SetxCpl(value); }    }

    [System.ComponentModel.Browsable(false)]
    public string xBairro
    {
      get
      {
        string result = fxBairro;
        return result;
      }
    set { SetxBairro(value); }    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string cMun
    {
      get
      {
        string result = fcMun;
        return result;
      }
      set
      {
        SetcMun(value);
      }
    }

    [System.ComponentModel.Browsable(false)]
    public string xMun
    {
      get
      {
        string result = fxMun;
        return result;
      }
    set { SetxMun(value); }    }

    [System.ComponentModel.Browsable(false)]
    public string UF
    {
      get
      {
        string result = fuf;
        return result;
      }
    set { Setuf(value); }    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string CEP
    {
      get
      {
        string result = fcEP;
        return result;
      }
      set
      {
        SetcEP(value);
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string cPais
    {
      get
      {
        string result = fcPais;
        return result;
      }
      set
      {
        SetcPais(value);
      }
    }

    [System.ComponentModel.Browsable(false)]
    public string xPais
    {
      get
      {
        string result = fxPais;
        return result;
      }
    set { SetxPais(value); }    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string fone
    {
      get
      {
        string result = ffone;
        return result;
      }
      set
      {
        Setfone(value);
      }
    }
            static TEndEmi()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }
    public void Free()
    {
        Elrevia.Delphi.TObjectHelper.Free(this);
    }
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
    {
        return (Elrevia.Delphi.TObjectHelper.ClassType(this));
    }
    [Elrevia.Delphi.TMethod(4u)]
    public static string ClassName(TEndEmi.MetaClass Self)
    {
        return (Elrevia.Delphi.TObjectHelper.ClassName(Self));
    }
    [Elrevia.Delphi.TMethod(4u)]
    public static bool ClassNameIs(TEndEmi.MetaClass Self, [System.Runtime.InteropServices.InAttribute()] string Name)
    {
        return (Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name));
    }
    [Elrevia.Delphi.TMethod(4u)]
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(TEndEmi.MetaClass Self)
    {
        return (Elrevia.Delphi.TObjectHelper.ClassParent(Self));
    }
    [Elrevia.Delphi.TMethod(4u)]
    public static System.Type ClassInfo(TEndEmi.MetaClass Self)
    {
        return (Elrevia.Delphi.TObjectHelper.ClassInfo(Self));
    }
    [Elrevia.Delphi.TMethod(4u)]
    public static bool InheritsFrom(TEndEmi.MetaClass Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
    {
        return (Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass));
    }
    [Elrevia.Delphi.TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TEndEmi.MetaClass Self, [System.Runtime.InteropServices.InAttribute()] string AName)
    {
        return (Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName));
    }
    [Elrevia.Delphi.TMethod(4u)]
    public static string MethodName(TEndEmi.MetaClass Self, System.Reflection.MemberInfo ACode)
    {
        return (Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode));
    }
    public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
    {
        return (Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName));
    }
    public void Dispatch(ref object Message)
    {
        Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  [Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
  public partial class TNFeInfNFeAvulsa
  {
      public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TNFeInfNFeAvulsa).TypeHandle) { } }
    internal string fcNPJ;

    internal string fxOrgao;

    internal string fmatr;

    internal string fxAgente;

    internal string ffone;

    internal string fuf;

    internal string fnDAR;

    internal System.DateTime fdEmi;

    internal string fvDAR;

    internal string frepEmi;

    internal System.DateTime fdPag;

    internal bool fdPagSpecified;

    internal void SetcNPJ(string cNPJ)
    {
      fcNPJ = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cNPJ);
    }

    internal void SetxOrgao(string xOrgao)
    {
      fxOrgao = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xOrgao);
    }

    internal void Setmatr(string matr)
    {
      fmatr = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(matr);
    }

    internal void SetxAgente(string xAgente)
    {
      fxAgente = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xAgente);
    }

    internal void Setfone(string fone)
    {
      ffone = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fone);
    }

    internal void Setuf(string uf)
    {
      fuf = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uf.ToUpper());
    }

    internal void SetnDAR(string nDAR)
    {
      fnDAR = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nDAR);
    }

    internal void SetvDAR(string vDAR)
    {
      fvDAR = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDAR);
    }

    internal void SetrepEmi(string repEmi)
    {
      frepEmi = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(repEmi);
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string CNPJ
    {
      get
      {
        string result = fcNPJ;
        return result;
      }
    set { SetcNPJ(value); }    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string xOrgao
    {
      get
      {
        string result = fxOrgao;
        return result;
      }
    set { SetxOrgao(value); }    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string matr
    {
      get
      {
        string result = fmatr;
        return result;
      }
    set { Setmatr(value); }    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string xAgente
    {
      get
      {
        string result = fxAgente;
        return result;
      }
    set { SetxAgente(value); }    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string fone
    {
      get
      {
        string result = ffone;
        return result;
      }
    set { Setfone(value); }    }

    [System.ComponentModel.Browsable(false)]
    public string UF
    {
      get
      {
        string result = fuf;
        return result;
      }
      set
      {
        Setuf(value);
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string nDAR
    {
      get
      {
        string result = fnDAR;
        return result;
      }
    set { SetnDAR(value); }    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    [System.ComponentModel.Browsable(false)]
    public System.DateTime dEmi
    {
      get
      {
        System.DateTime result = fdEmi;
        return result;
      }
      set
      {
        fdEmi = value;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public string vDAR
    {
      get
      {
        string result = fvDAR;
        return result;
      }
    set { SetvDAR(value); }    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string repEmi
    {
      get
      {
        string result = frepEmi;
        return result;
      }
    set { SetrepEmi(value); }    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    [System.ComponentModel.Browsable(false)]
    public System.DateTime dPag
    {
      get
      {
        System.DateTime result = fdPag;
        return result;
      }
      set
      {
        fdPag = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.Browsable(false)]
    public bool dPagSpecified
    {
      get
      {
        bool result = fdPagSpecified;
        return result;
      }
      set
      {
        fdPagSpecified = value;
      }
    }
            static TNFeInfNFeAvulsa()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }
    public void Free()
    {
        Elrevia.Delphi.TObjectHelper.Free(this);
    }
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
    {
        return (Elrevia.Delphi.TObjectHelper.ClassType(this));
    }
    [Elrevia.Delphi.TMethod(4u)]
    public static string ClassName(TNFeInfNFeAvulsa.MetaClass Self)
    {
        return (Elrevia.Delphi.TObjectHelper.ClassName(Self));
    }
    [Elrevia.Delphi.TMethod(4u)]
    public static bool ClassNameIs(TNFeInfNFeAvulsa.MetaClass Self, [System.Runtime.InteropServices.InAttribute()] string Name)
    {
        return (Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name));
    }
    [Elrevia.Delphi.TMethod(4u)]
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(TNFeInfNFeAvulsa.MetaClass Self)
    {
        return (Elrevia.Delphi.TObjectHelper.ClassParent(Self));
    }
    [Elrevia.Delphi.TMethod(4u)]
    public static System.Type ClassInfo(TNFeInfNFeAvulsa.MetaClass Self)
    {
        return (Elrevia.Delphi.TObjectHelper.ClassInfo(Self));
    }
    [Elrevia.Delphi.TMethod(4u)]
    public static bool InheritsFrom(TNFeInfNFeAvulsa.MetaClass Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
    {
        return (Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass));
    }
    [Elrevia.Delphi.TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TNFeInfNFeAvulsa.MetaClass Self, [System.Runtime.InteropServices.InAttribute()] string AName)
    {
        return (Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName));
    }
    [Elrevia.Delphi.TMethod(4u)]
    public static string MethodName(TNFeInfNFeAvulsa.MetaClass Self, System.Reflection.MemberInfo ACode)
    {
        return (Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode));
    }
    public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
    {
        return (Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName));
    }
    public void Dispatch(ref object Message)
    {
        Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
  }
}
