using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Elrevia.Delphi;

namespace untClasseEnviNFe
{
  [Serializable]
  [DesignerCategory("code")]
  [TUnitName("untClasseEnviNFe")]
  [DebuggerStepThrough]
  [GeneratedCode("xsd", "2.0.50727.3038")]
  [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
  public partial class TCIBS : Object
  {
      public class MetaTCIBS : Elrevia.Delphi.TClass { public MetaTCIBS() : base(typeof(TCIBS).TypeHandle) { } }
    internal string fvBC;
    internal TCIBSGIBSUF fgIBSUF;
    internal TCIBSGIBSMun fgIBSMun;
    internal string fvIBS;
    internal TCIBSGCBS fgCBS;
    internal TTribRegular fgTribRegular;
    internal TTribCompraGov fgTribCompraGov;

        
    internal void SetvBC(string vBC)
    {
      fvBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC);
    }

        
    internal void SetvIBS(string vIBS)
    {
      fvIBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBS);
    }

    [Browsable(false)]
    public string vBC
    {
      get { return fvBC; }
      set { SetvBC(value); }
    }

    [Browsable(false)]
    public TCIBSGIBSUF gIBSUF
    {
      get { return fgIBSUF; }
      set { fgIBSUF = value; }
    }

    [Browsable(false)]
    public TCIBSGIBSMun gIBSMun
    {
      get { return fgIBSMun; }
      set { fgIBSMun = value; }
    }

    [Browsable(false)]
    public string vIBS
    {
      get { return fvIBS; }
      set { SetvIBS(value); }
    }

    [Browsable(false)]
    public TCIBSGCBS gCBS
    {
      get { return fgCBS; }
      set { fgCBS = value; }
    }

    [Browsable(false)]
    public TTribRegular gTribRegular
    {
      get { return fgTribRegular; }
      set { fgTribRegular = value; }
    }

    [Browsable(false)]
    public TTribCompraGov gTribCompraGov
    {
      get { return fgTribCompraGov; }
      set { fgTribCompraGov = value; }
    }

    [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static string ClassName(MetaTCIBS Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static bool ClassNameIs(MetaTCIBS Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(MetaTCIBS Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static Type ClassInfo(MetaTCIBS Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static bool InheritsFrom(MetaTCIBS Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static System.Reflection.MemberInfo MethodAddress(MetaTCIBS Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static string MethodName(MetaTCIBS Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    static TCIBS()
    {
            RuntimeHelpers.RunClassConstructor(typeof (untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }

  }

  [Serializable]
  [TUnitName("untClasseEnviNFe")]
  [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  [GeneratedCode("xsd", "2.0.50727.3038")]
  public partial class TCIBSGIBSUF : Object
  {
      public class MetaTCIBSGIBSUF : Elrevia.Delphi.TClass { public MetaTCIBSGIBSUF() : base(typeof(TCIBSGIBSUF).TypeHandle) { } }
    internal string fpIBSUF;
    internal TDif fgDif;
    internal TDevTrib fgDevTrib;
    internal TRed fgRed;
    internal string fvIBSUF;

        
    internal void SetpIBSUF(string pIBSUF)
    {
      fpIBSUF = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pIBSUF);
    }

        
    internal void SetvIBSUF(string vIBSUF)
    {
      fvIBSUF = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSUF);
    }

    [Browsable(false)]
    public string pIBSUF
    {
      get { return fpIBSUF; }
      set { SetpIBSUF(value); }
    }

    [Browsable(false)]
    public TDif gDif
    {
      get { return fgDif; }
      set { fgDif = value; }
    }

    [Browsable(false)]
    public TDevTrib gDevTrib
    {
      get { return fgDevTrib; }
      set { fgDevTrib = value; }
    }

    [Browsable(false)]
    public TRed gRed
    {
      get { return fgRed; }
      set { fgRed = value; }
    }

    [Browsable(false)]
    public string vIBSUF
    {
      get { return fvIBSUF; }
      set { SetvIBSUF(value); }
    }

    [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static string ClassName(MetaTCIBSGIBSUF Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static bool ClassNameIs(MetaTCIBSGIBSUF Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(MetaTCIBSGIBSUF Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static Type ClassInfo(MetaTCIBSGIBSUF Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static bool InheritsFrom(MetaTCIBSGIBSUF Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static System.Reflection.MemberInfo MethodAddress(MetaTCIBSGIBSUF Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static string MethodName(MetaTCIBSGIBSUF Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    static TCIBSGIBSUF()
    {
            RuntimeHelpers.RunClassConstructor(typeof (untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }

  }

  [Serializable]
  [TUnitName("untClasseEnviNFe")]
  [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  [GeneratedCode("xsd", "2.0.50727.3038")]
  public partial class TDif : Object
  {
      public class MetaTDif : Elrevia.Delphi.TClass { public MetaTDif() : base(typeof(TDif).TypeHandle) { } }
    internal string fpDif;
    internal string fvDif;

        
    internal void SetpDif(string pDif)
    {
      fpDif = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pDif);
    }

        
    internal void SetvDif(string vDif)
    {
      fvDif = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDif);
    }

    [Browsable(false)]
    public string pDif
    {
      get { return fpDif; }
      set { SetpDif(value); }
    }

    [Browsable(false)]
    public string vDif
    {
      get { return fvDif; }
      set { SetvDif(value); }
    }

    [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static string ClassName(MetaTDif Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static bool ClassNameIs(MetaTDif Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(MetaTDif Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static Type ClassInfo(MetaTDif Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static bool InheritsFrom(MetaTDif Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static System.Reflection.MemberInfo MethodAddress(MetaTDif Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static string MethodName(MetaTDif Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    static TDif()
    {
            RuntimeHelpers.RunClassConstructor(typeof (untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }

  }

  [Serializable]
  [TUnitName("untClasseEnviNFe")]
  [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  [GeneratedCode("xsd", "2.0.50727.3038")]
  public partial class TDevTrib : Object
  {
      public class MetaTDevTrib : Elrevia.Delphi.TClass { public MetaTDevTrib() : base(typeof(TDevTrib).TypeHandle) { } }
    internal string fpDevTrib;
    internal string fvDevTrib;

        
    internal void SetpDevTrib(string pDevTrib)
    {
      fpDevTrib = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pDevTrib));
    }

        
    internal void SetvDevTrib(string vDevTrib)
    {
      fvDevTrib = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDevTrib);
    }

    [Browsable(false)]
    public string pDevTrib
    {
      get { return fpDevTrib; }
      set { SetpDevTrib(value); }
    }

    [Browsable(false)]
    public string vDevTrib
    {
      get { return fvDevTrib; }
      set { SetvDevTrib(value); }
    }

    [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static string ClassName(MetaTDevTrib Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static bool ClassNameIs(MetaTDevTrib Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(MetaTDevTrib Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static Type ClassInfo(MetaTDevTrib Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static bool InheritsFrom(MetaTDevTrib Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static System.Reflection.MemberInfo MethodAddress(MetaTDevTrib Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static string MethodName(MetaTDevTrib Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    static TDevTrib()
    {
            RuntimeHelpers.RunClassConstructor(typeof (untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }

  }

  [Serializable]
  [TUnitName("untClasseEnviNFe")]
  [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  [GeneratedCode("xsd", "2.0.50727.3038")]
  public partial class TRed : Object
  {
      public class MetaTRed : Elrevia.Delphi.TClass { public MetaTRed() : base(typeof(TRed).TypeHandle) { } }
    internal string fpRedAliq;
    internal string fpAliqEfet;

        
    internal void SetpRedAliq(string pRedAliq)
    {
      fpRedAliq = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedAliq);
    }

        
    internal void SetpAliqEfet(string pAliqEfet)
    {
      fpAliqEfet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pAliqEfet);
    }

    [Browsable(false)]
    public string pRedAliq
    {
      get { return fpRedAliq; }
      set { SetpRedAliq(value); }
    }

    [Browsable(false)]
    public string pAliqEfet
    {
      get { return fpAliqEfet; }
      set { SetpAliqEfet(value); }
    }

    [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static string ClassName(MetaTRed Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static bool ClassNameIs(MetaTRed Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(MetaTRed Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static Type ClassInfo(MetaTRed Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static bool InheritsFrom(MetaTRed Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static System.Reflection.MemberInfo MethodAddress(MetaTRed Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static string MethodName(MetaTRed Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    static TRed()
    {
            RuntimeHelpers.RunClassConstructor(typeof (untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }

  }

  [Serializable]
  [TUnitName("untClasseEnviNFe")]
  [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  [GeneratedCode("xsd", "2.0.50727.3038")]
  public partial class TCIBSGIBSMun : Object
  {
      public class MetaTCIBSGIBSMun : Elrevia.Delphi.TClass { public MetaTCIBSGIBSMun() : base(typeof(TCIBSGIBSMun).TypeHandle) { } }
    internal string fpIBSMun;
    internal TDif fgDif;
    internal TDevTrib fgDevTrib;
    internal TRed fgRed;
    internal string fvIBSMun;

        
    internal void SetpIBSMun(string pIBSMun)
    {
      fpIBSMun = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pIBSMun);
    }

        
    internal void SetvIBSMun(string vIBSMun)
    {
      fvIBSMun = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSMun);
    }

    [Browsable(false)]
    public string pIBSMun
    {
      get { return fpIBSMun; }
      set { SetpIBSMun(value); }
    }

    [Browsable(false)]
    public TDif gDif
    {
      get { return fgDif; }
      set { fgDif = value; }
    }

    [Browsable(false)]
    public TDevTrib gDevTrib
    {
      get { return fgDevTrib; }
      set { fgDevTrib = value; }
    }

    [Browsable(false)]
    public TRed gRed
    {
      get { return fgRed; }
      set { fgRed = value; }
    }

    [Browsable(false)]
    public string vIBSMun
    {
      get { return fvIBSMun; }
      set { SetvIBSMun(value); }
    }

    [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static string ClassName(MetaTCIBSGIBSMun Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static bool ClassNameIs(MetaTCIBSGIBSMun Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(MetaTCIBSGIBSMun Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static Type ClassInfo(MetaTCIBSGIBSMun Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static bool InheritsFrom(MetaTCIBSGIBSMun Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static System.Reflection.MemberInfo MethodAddress(MetaTCIBSGIBSMun Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(TMethodImplementationFlags.imfCallOptMASK)]
    public static string MethodName(MetaTCIBSGIBSMun Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    static TCIBSGIBSMun()
    {
            RuntimeHelpers.RunClassConstructor(typeof (untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }

  }
}
