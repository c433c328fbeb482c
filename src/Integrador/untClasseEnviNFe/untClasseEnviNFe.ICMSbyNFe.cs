namespace untClasseEnviNFe
{
  using System.Xml.Serialization;
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using Elrevia.Delphi;

  using System.Diagnostics;
  using System.CodeDom.Compiler;

  
  [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
  [DebuggerStepThrough()]
  [DesignerCategoryAttribute("code")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [TUnitName("untClasseEnviNFe")]
  [Serializable()]
  public partial class TNFeInfNFeDetImpostoICMSICMSSN900
  {
      public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TNFeInfNFeDetImpostoICMSICMSSN900).TypeHandle) { } }
    internal string forig;
    internal string fcSOSN;
    internal string fmodBC;
    internal string fvBC;
    internal string fpRedBC;
    internal string fpICMS;
    internal string fvICMS;
    internal string fmodBCST;
    internal string fpMVAST;
    internal string fpRedBCST;
    internal string fvBCST;
    internal string fpICMSST;
    internal string fvICMSST;
    internal string fvBCFCPST;
    internal string fpFCPST;
    internal string fvFCPST;
    internal string fpCredSN;
    internal string fvCredICMSSN;

    public void Free()
    {
      TObjectHelper.Free(this);
    }
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    [TMethod(4u)]
    public static string ClassName(TNFeInfNFeDetImpostoICMSICMSSN900.MetaClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    [TMethod(4u)]
    public static bool ClassNameIs(TNFeInfNFeDetImpostoICMSICMSSN900.MetaClass Self, [In()] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    [TMethod(4u)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(TNFeInfNFeDetImpostoICMSICMSSN900.MetaClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    [TMethod(4u)]
    public static System.Type ClassInfo(TNFeInfNFeDetImpostoICMSICMSSN900.MetaClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    [TMethod(4u)]
    public static bool InheritsFrom(TNFeInfNFeDetImpostoICMSICMSSN900.MetaClass Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    [TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TNFeInfNFeDetImpostoICMSICMSSN900.MetaClass Self, [In()] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    [TMethod(4u)]
    public static string MethodName(TNFeInfNFeDetImpostoICMSICMSSN900.MetaClass Self, System.Reflection.MemberInfo ACode)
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
    internal void Setorig(string orig)
    {
      forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
    }
    internal void SetcSOSN(string cSOSN)
    {
      fcSOSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cSOSN);
    }
    internal void SetmodBC(string modBC)
    {
      if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(fmodBC), "") == 0)
      {
        fmodBC = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
          VerificaCaracteres(modBC));
      }
      else
      {
        fmodBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBC);
      }
    }
    internal void SetvBC(string vBC)
    {
      if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(fmodBC), "") == 0)
      {
        fvBC = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
          VerificaCaracteres(vBC));
      }
      else
      {
        fvBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC);
      }
    }
    internal void SetpRedBC(string pRedBC)
    {
      fpRedBC = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
        VerificaCaracteres(pRedBC));
    }
    internal void SetpICMS(string pICMS)
    {
      if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(fmodBC), "") == 0)
      {
        fpICMS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
          VerificaCaracteres(pICMS));
      }
      else
      {
        fpICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMS);
      }
    }
    internal void SetvICMS(string vICMS)
    {
      if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(fmodBC), "") == 0)
      {
        fvICMS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
          VerificaCaracteres(vICMS));
      }
      else
      {
        fvICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMS);
      }
    }
    internal void SetmodBCST(string modBCST)
    {
      if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(fmodBCST), "") == 0)
      {
        fmodBCST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
          VerificaCaracteres(modBCST));
      }
      else
      {
        fmodBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBCST);
      }
    }
    internal void SetpMVAST(string pMVAST)
    {
      fpMVAST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
        VerificaCaracteres(pMVAST));
    }
    internal void SetpRedBCST(string pRedBCST)
    {
      fpRedBCST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
        VerificaCaracteres(pRedBCST));
    }
    internal void SetvBCST(string vBCST)
    {
      if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(fmodBCST), "") == 0)
      {
        fvBCST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
          VerificaCaracteres(vBCST));
      }
      else
      {
        fvBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCST);
      }
    }
    internal void SetpICMSST(string pICMSST)
    {
      if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(fmodBCST), "") == 0)
      {
        fpICMSST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
          VerificaCaracteres(pICMSST));
      }
      else
      {
        fpICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSST);
      }
    }
    internal void SetvICMSST(string vICMSST)
    {
      if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(fmodBCST), "") == 0)
      {
        fvICMSST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
          VerificaCaracteres(vICMSST));
      }
      else
      {
        fvICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSST);
      }
    }
    internal void SetvBCFCPST(string vBCFCPST)
    {
      fvBCFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
        VerificaCaracteres(vBCFCPST));
    }
    internal void SetpFCPST(string pFCPST)
    {
      fpFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
        VerificaCaracteres(pFCPST));
    }
    internal void SetvFCPST(string vFCPST)
    {
      fvFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
        VerificaCaracteres(vFCPST));
    }
    internal void SetpCredSN(string pCredSN)
    {
      fpCredSN = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
        VerificaCaracteres(pCredSN));
    }
    internal void SetvCredICMSSN(string vCredICMSSN)
    {
      fvCredICMSSN = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
        VerificaCaracteres(vCredICMSSN));
    }
    [Browsable(false)]
    public string orig
    {
      get
      {
        string t = this.forig;
        return t;
      }
      set
      {
        this.Setorig(value);
      }
    }
    [Browsable(false)]
    public string CSOSN
    {
      get
      {
        string t = this.fcSOSN;
        return t;
      }
      set
      {
        this.SetcSOSN(value);
      }
    }
    [Browsable(false)]
    public string modBC
    {
      get
      {
        string t = this.fmodBC;
        return t;
      }
      set
      {
        this.SetmodBC(value);
      }
    }
    [Browsable(false)]
    public string vBC
    {
      get
      {
        string t = this.fvBC;
        return t;
      }
      set
      {
        this.SetvBC(value);
      }
    }
    [Browsable(false)]
    public string pRedBC
    {
      get
      {
        string t = this.fpRedBC;
        return t;
      }
      set
      {
        this.SetpRedBC(value);
      }
    }
    [Browsable(false)]
    public string pICMS
    {
      get
      {
        string t = this.fpICMS;
        return t;
      }
      set
      {
        this.SetpICMS(value);
      }
    }
    [Browsable(false)]
    public string vICMS
    {
      get
      {
        string t = this.fvICMS;
        return t;
      }
      set
      {
        this.SetvICMS(value);
      }
    }
    [Browsable(false)]
    public string modBCST
    {
      get
      {
        string t = this.fmodBCST;
        return t;
      }
      set
      {
        this.SetmodBCST(value);
      }
    }
    [Browsable(false)]
    public string pMVAST
    {
      get
      {
        string t = this.fpMVAST;
        return t;
      }
      set
      {
        this.SetpMVAST(value);
      }
    }
    [Browsable(false)]
    public string pRedBCST
    {
      get
      {
        string t = this.fpRedBCST;
        return t;
      }
      set
      {
        this.SetpRedBCST(value);
      }
    }
    [Browsable(false)]
    public string vBCST
    {
      get
      {
        string t = this.fvBCST;
        return t;
      }
      set
      {
        this.SetvBCST(value);
      }
    }
    [Browsable(false)]
    public string pICMSST
    {
      get
      {
        string t = this.fpICMSST;
        return t;
      }
      set
      {
        this.SetpICMSST(value);
      }
    }
    [Browsable(false)]
    public string vICMSST
    {
      get
      {
        string t = this.fvICMSST;
        return t;
      }
      set
      {
        this.SetvICMSST(value);
      }
    }
    [Browsable(false)]
    public string vBCFCPST
    {
      get
      {
        string t = this.fvBCFCPST;
        return t;
      }
      set
      {
        this.SetvBCFCPST(value);
      }
    }
    [Browsable(false)]
    public string pFCPST
    {
      get
      {
        string t = this.fpFCPST;
        return t;
      }
      set
      {
        this.SetpFCPST(value);
      }
    }
    [Browsable(false)]
    public string vFCPST
    {
      get
      {
        string t = this.fvFCPST;
        return t;
      }
      set
      {
        this.SetvFCPST(value);
      }
    }
    [Browsable(false)]
    public string pCredSN
    {
      get
      {
        string t = this.fpCredSN;
        return t;
      }
      set
      {
        this.SetpCredSN(value);
      }
    }
    [Browsable(false)]
    public string vCredICMSSN
    {
      get
      {
        string t = this.fvCredICMSSN;
        return t;
      }
      set
      {
        this.SetvCredICMSSN(value);
      }
    }
  }

  [DebuggerStepThrough()]
  [DesignerCategoryAttribute("code")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [TUnitName("untClasseEnviNFe")]
  [Serializable()]
  [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
  public partial class TNFeInfNFeDetImpostoICMSICMSST
  {
      public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TNFeInfNFeDetImpostoICMSICMSST).TypeHandle) { } }
    internal string forig;
    internal string fcST;
    internal string fvBCSTRet;
    internal string fpST;
    internal string fvICMSSubstituto;
    internal string fvICMSSTRet;
    internal string fvBCFCPSTRet;
    internal string fpFCPSTRet;
    internal string fvFCPSTRet;
    internal string fvBCSTDest;
    internal string fvICMSSTDest;
    internal string fpRedBCEfet;
    internal string fvBCEfet;
    internal string fpICMSEfet;
    internal string fvICMSEfet;

    public void Free()
    {
      TObjectHelper.Free(this);
    }
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    [TMethod(4u)]
    public static string ClassName(TNFeInfNFeDetImpostoICMSICMSST.MetaClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    [TMethod(4u)]
    public static bool ClassNameIs(TNFeInfNFeDetImpostoICMSICMSST.MetaClass Self, [In()] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    [TMethod(4u)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(TNFeInfNFeDetImpostoICMSICMSST.MetaClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    [TMethod(4u)]
    public static System.Type ClassInfo(TNFeInfNFeDetImpostoICMSICMSST.MetaClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    [TMethod(4u)]
    public static bool InheritsFrom(TNFeInfNFeDetImpostoICMSICMSST.MetaClass Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    [TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TNFeInfNFeDetImpostoICMSICMSST.MetaClass Self, [In()] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    [TMethod(4u)]
    public static string MethodName(TNFeInfNFeDetImpostoICMSICMSST.MetaClass Self, System.Reflection.MemberInfo ACode)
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
    internal void Setorig(string orig)
    {
      forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
    }
    internal void SetcST(string cST)
    {
      fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
    }
    internal void SetvBCSTRet(string vBCSTRet)
    {
      fvBCSTRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCSTRet);
    }
    internal void SetpST(string pST)
    {
      fpST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pST);
    }
    internal void SetvICMSSubstituto(string vICMSSubstituto)
    {
      fvICMSSubstituto = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSSubstituto);
    }
    internal void SetvICMSSTRet(string vICMSSTRet)
    {
      fvICMSSTRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSSTRet);
    }
    internal void SetvBCFCPSTRet(string vBCFCPSTRet)
    {
      fvBCFCPSTRet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
        VerificaCaracteres(vBCFCPSTRet));
    }
    internal void SetpFCPSTRet(string pFCPSTRet)
    {
      fpFCPSTRet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
        VerificaCaracteres(pFCPSTRet));
    }
    internal void SetvFCPSTRet(string vFCPSTRet)
    {
      fvFCPSTRet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.
        VerificaCaracteres(vFCPSTRet));
    }
    internal void SetvBCSTDest(string vBCSTDest)
    {
      fvBCSTDest = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCSTDest);
    }
    internal void SetvICMSSTDest(string vICMSSTDest)
    {
      fvICMSSTDest = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSSTDest);
    }
    internal void SetpRedBCEfet(string pRedBCEfet)
    {
      fpRedBCEfet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCEfet);
    }
    internal void SetvBCEfet(string vBCEfet)
    {
      fvBCEfet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCEfet);
    }
    internal void SetpICMSEfet(string pICMSEfet)
    {
      fpICMSEfet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSEfet);
    }
    internal void SetvICMSEfet(string vICMSEfet)
    {
      fvICMSEfet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSEfet);
    }
    [Browsable(false)]
    public string orig
    {
      get
      {
        string t = this.forig;
        return t;
      }
      set
      {
        this.Setorig(value);
      }
    }
    [Browsable(false)]
    public string CST
    {
      get
      {
        string t = this.fcST;
        return t;
      }
      set
      {
        this.SetcST(value);
      }
    }
    [Browsable(false)]
    public string vBCSTRet
    {
      get
      {
        string t = this.fvBCSTRet;
        return t;
      }
      set
      {
        this.SetvBCSTRet(value);
      }
    }
    [Browsable(false)]
    public string pST
    {
      get
      {
        string t = this.fpST;
        return t;
      }
      set
      {
        this.SetpST(value);
      }
    }
    [Browsable(false)]
    public string vICMSSubstituto
    {
      get
      {
        string t = this.fvICMSSubstituto;
        return t;
      }
      set
      {
        this.SetvICMSSubstituto(value);
      }
    }
    [Browsable(false)]
    public string vICMSSTRet
    {
      get
      {
        string t = this.fvICMSSTRet;
        return t;
      }
      set
      {
        this.SetvICMSSTRet(value);
      }
    }
    [Browsable(false)]
    public string vBCFCPSTRet
    {
      get
      {
        string t = this.fvBCFCPSTRet;
        return t;
      }
      set
      {
        this.SetvBCFCPSTRet(value);
      }
    }
    [Browsable(false)]
    public string pFCPSTRet
    {
      get
      {
        string t = this.fpFCPSTRet;
        return t;
      }
      set
      {
        this.SetpFCPSTRet(value);
      }
    }
    [Browsable(false)]
    public string vFCPSTRet
    {
      get
      {
        string t = this.fvFCPSTRet;
        return t;
      }
      set
      {
        this.SetvFCPSTRet(value);
      }
    }
    [Browsable(false)]
    public string vBCSTDest
    {
      get
      {
        string t = this.fvBCSTDest;
        return t;
      }
      set
      {
        this.SetvBCSTDest(value);
      }
    }
    [Browsable(false)]
    public string vICMSSTDest
    {
      get
      {
        string t = this.fvICMSSTDest;
        return t;
      }
      set
      {
        this.SetvICMSSTDest(value);
      }
    }
    [Browsable(false)]
    public string pRedBCEfet
    {
      get
      {
        string t = this.fpRedBCEfet;
        return t;
      }
      set
      {
        this.SetpRedBCEfet(value);
      }
    }
    [Browsable(false)]
    public string vBCEfet
    {
      get
      {
        string t = this.fvBCEfet;
        return t;
      }
      set
      {
        this.SetvBCEfet(value);
      }
    }
    [Browsable(false)]
    public string pICMSEfet
    {
      get
      {
        string t = this.fpICMSEfet;
        return t;
      }
      set
      {
        this.SetpICMSEfet(value);
      }
    }
    [Browsable(false)]
    public string vICMSEfet
    {
      get
      {
        string t = this.fvICMSEfet;
        return t;
      }
      set
      {
        this.SetvICMSEfet(value);
      }
    }
  }

  [DebuggerStepThrough()]
  [DesignerCategoryAttribute("code")]
  [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  [TUnitName("untClasseEnviNFe")]
  [Serializable()]
  [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
  public partial class TNFeInfNFeDetImpostoII
  {
      public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TNFeInfNFeDetImpostoII).TypeHandle) { } }
    internal string fvBC;
    internal string fvDespAdu;
    internal string fvII;
    internal string fvIOF;

    public void Free()
    {
      TObjectHelper.Free(this);
    }
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    [TMethod(4u)]
    public static string ClassName(TNFeInfNFeDetImpostoII.MetaClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    [TMethod(4u)]
    public static bool ClassNameIs(TNFeInfNFeDetImpostoII.MetaClass Self, [In()] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    [TMethod(4u)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(TNFeInfNFeDetImpostoII.MetaClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    [TMethod(4u)]
    public static System.Type ClassInfo(TNFeInfNFeDetImpostoII.MetaClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    [TMethod(4u)]
    public static bool InheritsFrom(TNFeInfNFeDetImpostoII.MetaClass Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    [TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TNFeInfNFeDetImpostoII.MetaClass Self, [In()] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    [TMethod(4u)]
    public static string MethodName(TNFeInfNFeDetImpostoII.MetaClass Self, System.Reflection.MemberInfo ACode)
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
    internal void SetvDespAdu(string vDespAdu)
    {
      fvDespAdu = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDespAdu);
    }
    internal void SetvII(string vII)
    {
      fvII = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vII);
    }
    internal void SetvIOF(string vIOF)
    {
      fvIOF = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIOF);
    }
    [Browsable(false)]
    public string vBC
    {
      get
      {
        string t = this.fvBC;
        return t;
      }
      set
      {
        this.fvBC = value;
      }
    }
    [Browsable(false)]
    public string vDespAdu
    {
      get
      {
        string t = this.fvDespAdu;
        return t;
      }
      set
      {
        this.SetvDespAdu(value);
      }
    }
    [Browsable(false)]
    public string vII
    {
      get
      {
        string t = this.fvII;
        return t;
      }
      set
      {
        this.SetvII(value);
      }
    }
    [Browsable(false)]
    public string vIOF
    {
      get
      {
        string t = this.fvIOF;
        return t;
      }
      set
      {
        this.SetvIOF(value);
      }
    }
  }
}
