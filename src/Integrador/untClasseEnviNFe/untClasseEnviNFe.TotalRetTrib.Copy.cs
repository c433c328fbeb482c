using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace untClasseEnviNFe
{
[Serializable]
[System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
[System.Diagnostics.DebuggerStepThrough()]
[TUnitNameAttribute("untClasseEnviNFe")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class TNFeInfNFeTotalRetTrib
{
   internal string fvRetPIS;
   internal void SetvRetPIS(string vRetPIS) { this.fvRetPIS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vRetPIS)); }
   internal string fvRetCOFINS;
   internal void SetvRetCOFINS(string vRetCOFINS) { this.fvRetCOFINS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vRetCOFINS)); }
   internal string fvRetCSLL;
   internal void SetvRetCSLL(string vRetCSLL) { this.fvRetCSLL = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vRetCSLL)); }
   internal string fvBCIRRF;
   internal void SetvBCIRRF(string vBCIRRF) { this.fvBCIRRF = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCIRRF)); }
   internal string fvIRRF;
   internal void SetvIRRF(string vIRRF) { this.fvIRRF = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIRRF)); }
   internal string fvBCRetPrev;
   internal void SetvBCRetPrev(string vBCRetPrev) { this.fvBCRetPrev = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCRetPrev)); }
   internal string fvRetPrev;
   internal void SetvRetPrev(string vRetPrev) { this.fvRetPrev = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vRetPrev)); }
   [System.ComponentModel.Browsable(false)]
   public string vRetPIS { get { return this.fvRetPIS; } set { this.SetvRetPIS(value); } }
   [System.ComponentModel.Browsable(false)]
   public string vRetCOFINS { get { return this.fvRetCOFINS; } set { this.SetvRetCOFINS(value); } }
   [System.ComponentModel.Browsable(false)]
   public string vRetCSLL { get { return this.fvRetCSLL; } set { this.SetvRetCSLL(value); } }
   [System.ComponentModel.Browsable(false)]
   public string vBCIRRF { get { return this.fvBCIRRF; } set { this.SetvBCIRRF(value); } }
   [System.ComponentModel.Browsable(false)]
   public string vIRRF { get { return this.fvIRRF; } set { this.SetvIRRF(value); } }
   [System.ComponentModel.Browsable(false)]
   public string vBCRetPrev { get { return this.fvBCRetPrev; } set { this.SetvBCRetPrev(value); } }
   [System.ComponentModel.Browsable(false)]
   public string vRetPrev { get { return this.fvRetPrev; } set { this.SetvRetPrev(value); } }
   public void Free()
   {
      TObjectHelper.Free(this);
   }
   [return: TAliasTypeAttribute(typeof(TClass))]
   public TClass ClassType()
   {
      return TObjectHelper.ClassType(this);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static string ClassName(TNFeInfNFeTotalRetTrib.MetaClass Self)
   {
      return TObjectHelper.ClassName(Self);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static bool ClassNameIs(TNFeInfNFeTotalRetTrib.MetaClass Self, [In]string Name)
   {
      return TObjectHelper.ClassNameIs(Self, Name);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   [return: TAliasTypeAttribute(typeof(TClass))]
   public static TClass ClassParent(TNFeInfNFeTotalRetTrib.MetaClass Self)
   {
      return TObjectHelper.ClassParent(Self);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static Type ClassInfo(TNFeInfNFeTotalRetTrib.MetaClass Self)
   {
      return TObjectHelper.ClassInfo(Self);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static bool InheritsFrom(TNFeInfNFeTotalRetTrib.MetaClass Self, TClass AClass)
   {
      return TObjectHelper.InheritsFrom(Self, AClass);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static System.Reflection.MemberInfo MethodAddress(TNFeInfNFeTotalRetTrib.MetaClass Self, [In]string AName)
   {
      return TObjectHelper.MethodAddress(Self, AName);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static string MethodName(TNFeInfNFeTotalRetTrib.MetaClass Self, System.Reflection.MemberInfo ACode)
   {
      return TObjectHelper.MethodName(Self, ACode);
   }
   public object FieldAddress([In]string AName)
   {
      return TObjectHelper.FieldAddress(this, AName);
   }
   public void Dispatch(ref object Message)
   {
      TObjectHelper.Dispatch(this, ref Message);
   }
}
[Serializable]
[System.Xml.Serialization.XmlType(Namespace="http://www.portalfiscal.inf.br/nfe")]
[System.Diagnostics.DebuggerStepThrough()]
[TUnitNameAttribute("untClasseEnviNFe")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class TISTot
{
   internal string fvIS;
   internal void SetvIS(string vIS) { this.fvIS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIS); }
   [System.ComponentModel.Browsable(false)]
   public string vIS { get { return this.fvIS; } set { this.SetvIS(value); } }
   public void Free()
   {
      TObjectHelper.Free(this);
   }
   [return: TAliasTypeAttribute(typeof(TClass))]
   public TClass ClassType()
   {
      return TObjectHelper.ClassType(this);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static string ClassName(TISTot.MetaClass Self)
   {
      return TObjectHelper.ClassName(Self);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static bool ClassNameIs(TISTot.MetaClass Self, [In]string Name)
   {
      return TObjectHelper.ClassNameIs(Self, Name);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   [return: TAliasTypeAttribute(typeof(TClass))]
   public static TClass ClassParent(TISTot.MetaClass Self)
   {
      return TObjectHelper.ClassParent(Self);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static Type ClassInfo(TISTot.MetaClass Self)
   {
      return TObjectHelper.ClassInfo(Self);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static bool InheritsFrom(TISTot.MetaClass Self, TClass AClass)
   {
      return TObjectHelper.InheritsFrom(Self, AClass);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static System.Reflection.MemberInfo MethodAddress(TISTot.MetaClass Self, [In]string AName)
   {
      return TObjectHelper.MethodAddress(Self, AName);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static string MethodName(TISTot.MetaClass Self, System.Reflection.MemberInfo ACode)
   {
      return TObjectHelper.MethodName(Self, ACode);
   }
   public object FieldAddress([In]string AName)
   {
      return TObjectHelper.FieldAddress(this, AName);
   }
   public void Dispatch(ref object Message)
   {
      TObjectHelper.Dispatch(this, ref Message);
   }
}
[Serializable]
[System.Xml.Serialization.XmlType(Namespace="http://www.portalfiscal.inf.br/nfe")]
[System.Diagnostics.DebuggerStepThrough()]
[TUnitNameAttribute("untClasseEnviNFe")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class TIBSCBSMonoTot
{
   internal string fvBCIBSCBS;
   internal void SetvBCIBSCBS(string vBCIBSCBS) { this.fvBCIBSCBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCIBSCBS); }
   internal TIBSCBSMonoTotGIBS fgIBS;
   internal TIBSCBSMonoTotGCBS fgCBS;
   internal TIBSCBSMonoTotGMono fgMono;
   internal TIBSCBSMonoTotGEstornoCred fgEstornoCred;
   [System.ComponentModel.Browsable(false)]
   public string vBCIBSCBS { get { return this.fvBCIBSCBS; } set { this.SetvBCIBSCBS(value); } }
   [System.ComponentModel.Browsable(false)]
   public TIBSCBSMonoTotGIBS gIBS { get { return this.fgIBS; } set { this.fgIBS = value; } }
   [System.ComponentModel.Browsable(false)]
   public TIBSCBSMonoTotGCBS gCBS { get { return this.fgCBS; } set { this.fgCBS = value; } }
   [System.ComponentModel.Browsable(false)]
   public TIBSCBSMonoTotGMono gMono { get { return this.fgMono; } set { this.fgMono = value; } }
   [System.ComponentModel.Browsable(false)]
   public TIBSCBSMonoTotGEstornoCred gEstornoCred { get { return this.fgEstornoCred; } set { this.fgEstornoCred = value; } }
   public void Free()
   {
      TObjectHelper.Free(this);
   }
   [return: TAliasTypeAttribute(typeof(TClass))]
   public TClass ClassType()
   {
      return TObjectHelper.ClassType(this);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static string ClassName(TIBSCBSMonoTot.MetaClass Self)
   {
      return TObjectHelper.ClassName(Self);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static bool ClassNameIs(TIBSCBSMonoTot.MetaClass Self, [In]string Name)
   {
      return TObjectHelper.ClassNameIs(Self, Name);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   [return: TAliasTypeAttribute(typeof(TClass))]
   public static TClass ClassParent(TIBSCBSMonoTot.MetaClass Self)
   {
      return TObjectHelper.ClassParent(Self);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static Type ClassInfo(TIBSCBSMonoTot.MetaClass Self)
   {
      return TObjectHelper.ClassInfo(Self);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static bool InheritsFrom(TIBSCBSMonoTot.MetaClass Self, TClass AClass)
   {
      return TObjectHelper.InheritsFrom(Self, AClass);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static System.Reflection.MemberInfo MethodAddress(TIBSCBSMonoTot.MetaClass Self, [In]string AName)
   {
      return TObjectHelper.MethodAddress(Self, AName);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static string MethodName(TIBSCBSMonoTot.MetaClass Self, System.Reflection.MemberInfo ACode)
   {
      return TObjectHelper.MethodName(Self, ACode);
   }
   public object FieldAddress([In]string AName)
   {
      return TObjectHelper.FieldAddress(this, AName);
   }
   public void Dispatch(ref object Message)
   {
      TObjectHelper.Dispatch(this, ref Message);
   }
}
[Serializable]
[System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
[System.Diagnostics.DebuggerStepThrough()]
[TUnitNameAttribute("untClasseEnviNFe")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class TIBSCBSMonoTotGIBS
{
   internal TIBSCBSMonoTotGIBSGIBSUF fgIBSUF;
   internal TIBSCBSMonoTotGIBSGIBSMun fgIBSMun;
   internal string fvIBS;
   internal string fvCredPres;
   internal string fvCredPresCondSus;
   internal void SetvIBS(string vIBS) { this.fvIBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBS); }
   internal void SetvCredPres(string vCredPres) { this.fvCredPres = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCredPres); }
   internal void SetvCredPresCondSus(string vCredPresCondSus) { this.fvCredPresCondSus = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCredPresCondSus); }
   [System.ComponentModel.Browsable(false)]
   public TIBSCBSMonoTotGIBSGIBSUF gIBSUF { get { return this.fgIBSUF; } set { this.fgIBSUF = value; } }
   [System.ComponentModel.Browsable(false)]
   public TIBSCBSMonoTotGIBSGIBSMun gIBSMun { get { return this.fgIBSMun; } set { this.fgIBSMun = value; } }
   [System.ComponentModel.Browsable(false)]
   public string vIBS { get { return this.fvIBS; } set { this.SetvIBS(value); } }
   [System.ComponentModel.Browsable(false)]
   public string vCredPres { get { return this.fvCredPres; } set { this.SetvCredPres(value); } }
   [System.ComponentModel.Browsable(false)]
   public string vCredPresCondSus { get { return this.fvCredPresCondSus; } set { this.SetvCredPresCondSus(value); } }
   public void Free()
   {
      TObjectHelper.Free(this);
   }
   [return: TAliasTypeAttribute(typeof(TClass))]
   public TClass ClassType()
   {
      return TObjectHelper.ClassType(this);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static string ClassName(TIBSCBSMonoTotGIBS.MetaClass Self)
   {
      return TObjectHelper.ClassName(Self);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static bool ClassNameIs(TIBSCBSMonoTotGIBS.MetaClass Self, [In]string Name)
   {
      return TObjectHelper.ClassNameIs(Self, Name);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   [return: TAliasTypeAttribute(typeof(TClass))]
   public static TClass ClassParent(TIBSCBSMonoTotGIBS.MetaClass Self)
   {
      return TObjectHelper.ClassParent(Self);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static Type ClassInfo(TIBSCBSMonoTotGIBS.MetaClass Self)
   {
      return TObjectHelper.ClassInfo(Self);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static bool InheritsFrom(TIBSCBSMonoTotGIBS.MetaClass Self, TClass AClass)
   {
      return TObjectHelper.InheritsFrom(Self, AClass);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static System.Reflection.MemberInfo MethodAddress(TIBSCBSMonoTotGIBS.MetaClass Self, [In]string AName)
   {
      return TObjectHelper.MethodAddress(Self, AName);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static string MethodName(TIBSCBSMonoTotGIBS.MetaClass Self, System.Reflection.MemberInfo ACode)
   {
      return TObjectHelper.MethodName(Self, ACode);
   }
   public object FieldAddress([In]string AName)
   {
      return TObjectHelper.FieldAddress(this, AName);
   }
   public void Dispatch(ref object Message)
   {
      TObjectHelper.Dispatch(this, ref Message);
   }
}
[Serializable]
[System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
[System.Diagnostics.DebuggerStepThrough()]
[TUnitNameAttribute("untClasseEnviNFe")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class TIBSCBSMonoTotGIBSGIBSUF
{
   internal string fvDif;
   internal string fvDevTrib;
   internal string fvIBSUF;
   internal void SetvDif(string vDif) { this.fvDif = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDif); }
   internal void SetvDevTrib(string vDevTrib) { this.fvDevTrib = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDevTrib); }
   internal void SetvIBSUF(string vIBSUF) { this.fvIBSUF = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSUF); }
   [System.ComponentModel.Browsable(false)]
   public string vDif { get { return this.fvDif; } set { this.SetvDif(value); } }
   [System.ComponentModel.Browsable(false)]
   public string vDevTrib { get { return this.fvDevTrib; } set { this.SetvDevTrib(value); } }
   [System.ComponentModel.Browsable(false)]
   public string vIBSUF { get { return this.fvIBSUF; } set { this.SetvIBSUF(value); } }
   public void Free()
   {
      TObjectHelper.Free(this);
   }
   [return: TAliasTypeAttribute(typeof(TClass))]
   public TClass ClassType()
   {
      return TObjectHelper.ClassType(this);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static string ClassName(TIBSCBSMonoTotGIBSGIBSUF.MetaClass Self)
   {
      return TObjectHelper.ClassName(Self);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static bool ClassNameIs(TIBSCBSMonoTotGIBSGIBSUF.MetaClass Self, [In]string Name)
   {
      return TObjectHelper.ClassNameIs(Self, Name);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   [return: TAliasTypeAttribute(typeof(TClass))]
   public static TClass ClassParent(TIBSCBSMonoTotGIBSGIBSUF.MetaClass Self)
   {
      return TObjectHelper.ClassParent(Self);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static Type ClassInfo(TIBSCBSMonoTotGIBSGIBSUF.MetaClass Self)
   {
      return TObjectHelper.ClassInfo(Self);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static bool InheritsFrom(TIBSCBSMonoTotGIBSGIBSUF.MetaClass Self, TClass AClass)
   {
      return TObjectHelper.InheritsFrom(Self, AClass);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static System.Reflection.MemberInfo MethodAddress(TIBSCBSMonoTotGIBSGIBSUF.MetaClass Self, [In]string AName)
   {
      return TObjectHelper.MethodAddress(Self, AName);
   }
   [TMethodAttribute(MethodKind.ClassStaticMethod)]
   public static string MethodName(TIBSCBSMonoTotGIBSGIBSUF.MetaClass Self, System.Reflection.MemberInfo ACode)
   {
      return TObjectHelper.MethodName(Self, ACode);
   }
   public object FieldAddress([In]string AName)
   {
      return TObjectHelper.FieldAddress(this, AName);
   }
   public void Dispatch(ref object Message)
   {
      TObjectHelper.Dispatch(this, ref Message);
   }
}
}
