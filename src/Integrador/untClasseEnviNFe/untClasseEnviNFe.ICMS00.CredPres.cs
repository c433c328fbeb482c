using System.Runtime.InteropServices;

using System.Diagnostics;

using Elrevia.Delphi ;

using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;


using untClasseBase;
using Elrevia.Vcl;

namespace untClasseEnviNFe {
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
[TUnitName("untClasseEnviNFe")]
public class TNFeInfNFeDetImpostoICMSICMS00 {
    
    internal string forig;
    
    internal string fcST;
    
    internal string fmodBC;
    
    internal string fvBC;
    
    internal string fpICMS;
    
    internal string fvICMS;
    
    internal string fpFCP;
    
    internal string fvFCP;
    
    internal void Setorig(string orig) 
    {
        this.forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
    }
    
    internal void SetcST(string cST)
    {
        this.fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
    }
    
    internal void SetmodBC(string modBC)
    {
        this.fmodBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBC);
    }
    
    internal void SetvBC(string vBC)
    {
        this.fvBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC);
    }
    
    internal void SetpICMS(string pICMS)
    {
        this.fpICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMS);
    }
    
    internal void SetvICMS(string vICMS)
    {
        this.fvICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMS);
    }
    
    internal void SetpFCP(string pFCP)
    {
        this.fpFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCP));
    }
    
    internal void SetvFCP(string vFCP)
    {
        this.fvFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCP));
    }
    
    [System.ComponentModel.Browsable(false)]
    public string orig {
        get {
            return this.forig;
        }
        set {
            this.Setorig(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string CST {
        get {
            return this.fcST;
        }
        set {
            this.SetcST(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string modBC {
        get {
            return this.fmodBC;
        }
        set {
            this.SetmodBC(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vBC {
        get {
            return this.fvBC;
        }
        set {
            this.SetvBC(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string pICMS {
        get {
            return this.fpICMS;
        }
        set {
            this.SetpICMS(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vICMS {
        get {
            return this.fvICMS;
        }
        set {
            this.SetvICMS(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string pFCP {
        get {
            return this.fpFCP;
        }
        set {
            this.SetpFCP(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vFCP {
        get {
            return this.fvFCP;
        }
        set {
            this.SetvFCP(value);
        }
    }

    static TNFeInfNFeDetImpostoICMSICMS00()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseEnviNFe).TypeHandle);
    }

    public TNFeInfNFeDetImpostoICMSICMS00() 
    {
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    
    
    /// <summary>
    /// Returns the runtime class of an object
    /// </summary> 
    [return: TAliasType(typeof (TClass))]
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    /// <summary>
    /// Returns the class name of an object
    /// </summary> 
    [TMethod(4u)]
    public static string ClassName(TClass Self)
    {
      return (TObjectHelper.ClassName((TClass) Self));
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(TClass Self, [In] string Name)
    {
      return (TObjectHelper.ClassNameIs((TClass) Self, (string) Name));
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof (TClass))]
    public static TClass ClassParent(TClass Self)
    {
      return (TObjectHelper.ClassParent((TClass) Self));
    }
    
    [TMethod(4u)]
    public static Type ClassInfo(TClass Self)
    {
      return (TObjectHelper.ClassInfo((TClass) Self));
    }
    
    /// <summary>
    ///  Tests if this class descends from a particular class
    /// </summary>
    [TMethod(4u)]
    public static bool InheritsFrom(TClass Self, TClass AClass)
    {
      return (TObjectHelper.InheritsFrom((TClass) Self, (TClass) AClass));
    }
    
    /// <summary>
    ///  Return the address of a method
    /// </summary> 
    [TMethod(4u)]
    public static MemberInfo MethodAddress(TClass Self, [In] string AName)
    {
      return (TObjectHelper.MethodAddress((TClass) Self, (string) AName));
    }
    
    /// <summary>
    ///  Returns the name of a runtime method
    /// </summary> 
    [TMethod(4u)]
    public static string MethodName(TClass Self, MemberInfo ACode)
    {
      return (TObjectHelper.MethodName((TClass) Self, (MemberInfo) ACode));
    }
    
    /// <summary>
    ///  Returns the address of a given item for an object.
    /// </summary>
    public object FieldAddress([In]  string AName)
    {
      return (TObjectHelper.FieldAddress(this, (string) AName));
    }
    
    /// <summary>
    ///  Default handler of messages
    /// </summary> 
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(TNFeInfNFeDetImpostoICMSICMS00))]
[TUnitName("untClasseEnviNFe")]
public class TNFeInfNFeDetImpostoICMS {
    
    internal object fitem;

    [System.Xml.Serialization.XmlElementAttribute("ICMS00", typeof(TNFeInfNFeDetImpostoICMSICMS00))]
    [System.Xml.Serialization.XmlElementAttribute("ICMS02", typeof(TNFeInfNFeDetImpostoICMSICMS02))]
    [System.Xml.Serialization.XmlElementAttribute("ICMS10", typeof(TNFeInfNFeDetImpostoICMSICMS10))]
    [System.Xml.Serialization.XmlElementAttribute("ICMS15", typeof(TNFeInfNFeDetImpostoICMSICMS15))]
    [System.Xml.Serialization.XmlElementAttribute("ICMS20", typeof(TNFeInfNFeDetImpostoICMSICMS20))]
    [System.Xml.Serialization.XmlElementAttribute("ICMS30", typeof(TNFeInfNFeDetImpostoICMSICMS30))]
    [System.Xml.Serialization.XmlElementAttribute("ICMS40", typeof(TNFeInfNFeDetImpostoICMSICMS40))]
    [System.Xml.Serialization.XmlElementAttribute("ICMS51", typeof(TNFeInfNFeDetImpostoICMSICMS51))]
    [System.Xml.Serialization.XmlElementAttribute("ICMS53", typeof(TNFeInfNFeDetImpostoICMSICMS53))]
    [System.Xml.Serialization.XmlElementAttribute("ICMS60", typeof(TNFeInfNFeDetImpostoICMSICMS60))]
    [System.Xml.Serialization.XmlElementAttribute("ICMS61", typeof(TNFeInfNFeDetImpostoICMSICMS61))]
    [System.Xml.Serialization.XmlElementAttribute("ICMS70", typeof(TNFeInfNFeDetImpostoICMSICMS70))]
    [System.Xml.Serialization.XmlElementAttribute("ICMS90", typeof(TNFeInfNFeDetImpostoICMSICMS90))]
    [System.Xml.Serialization.XmlElementAttribute("ICMSPart", typeof(TNFeInfNFeDetImpostoICMSICMSPart))]
    [System.Xml.Serialization.XmlElementAttribute("ICMSPrevistoPagtoAntecip", typeof(TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip))]
    [System.Xml.Serialization.XmlElementAttribute("ICMSSN101", typeof(TNFeInfNFeDetImpostoICMSICMSSN101))]
    [System.Xml.Serialization.XmlElementAttribute("ICMSSN102", typeof(TNFeInfNFeDetImpostoICMSICMSSN102))]
    [System.Xml.Serialization.XmlElementAttribute("ICMSSN201", typeof(TNFeInfNFeDetImpostoICMSICMSSN201))]
    [System.Xml.Serialization.XmlElementAttribute("ICMSSN202", typeof(TNFeInfNFeDetImpostoICMSICMSSN202))]
    [System.Xml.Serialization.XmlElementAttribute("ICMSSN500", typeof(TNFeInfNFeDetImpostoICMSICMSSN500))]
    [System.Xml.Serialization.XmlElementAttribute("ICMSSN900", typeof(TNFeInfNFeDetImpostoICMSICMSSN900))]
    [System.Xml.Serialization.XmlElementAttribute("ICMSST", typeof(TNFeInfNFeDetImpostoICMSICMSST))]
    [System.ComponentModel.Browsable(false)]
    public object Item {
        get {
            return this.fitem;
        }
        set {
            this.fitem = value;
        }
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }
    
    
    /// <summary>
    /// Returns the runtime class of an object
    /// </summary> 
    [return: TAliasType(typeof (TClass))]
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    /// <summary>
    /// Returns the class name of an object
    /// </summary> 
    [TMethod(4u)]
    public static string ClassName(TClass Self)
     {
       return (TObjectHelper.ClassName((TClass) Self));
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(TClass Self, [In] string Name)
     {
       return (TObjectHelper.ClassNameIs((TClass) Self, (string) Name));
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof (TClass))]
    public static TClass ClassParent(TClass Self)
     {
       return (TObjectHelper.ClassParent((TClass) Self));
    }
    
    [TMethod(4u)]
    public static Type ClassInfo(TClass Self)
     {
       return (TObjectHelper.ClassInfo((TClass) Self));
    }
    
    /// <summary>
    ///  Tests if this class descends from a particular class
    /// </summary>
    [TMethod(4u)]
    public static bool InheritsFrom(TClass Self, TClass AClass)
     {
       return (TObjectHelper.InheritsFrom((TClass) Self, (TClass) AClass));
    }
    
    /// <summary>
    ///  Return the address of a method
    /// </summary> 
    [TMethod(4u)]
    public static MemberInfo MethodAddress(TClass Self, [In] string AName)
     {
       return (TObjectHelper.MethodAddress((TClass) Self, (string) AName));
    }
    
    /// <summary>
    ///  Returns the name of a runtime method
    /// </summary> 
    [TMethod(4u)]
    public static string MethodName(TClass Self, MemberInfo ACode)
     {
       return (TObjectHelper.MethodName((TClass) Self, (MemberInfo) ACode));
    }
    
    /// <summary>
    ///  Returns the address of a given item for an object.
    /// </summary>
    public object FieldAddress([In]  string AName)
    {
      return (TObjectHelper.FieldAddress(this, AName));
    }
    
    /// <summary>
    ///  Default handler of messages
    /// </summary> 
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    static TNFeInfNFeDetImpostoICMS()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseEnviNFe).TypeHandle);
    }

    public TNFeInfNFeDetImpostoICMS() 
    {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
[TUnitName("untClasseEnviNFe")]
public class TCredPres {
    
    internal string fpCredPres;
    
    internal string fitem;
    
    internal untClasseBase.TipoCredPres fitemElementName;
    
    internal void SetpCredPres(string pCredPres) {
        this.fpCredPres = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pCredPres);
    }

    [System.ComponentModel.Browsable(false)]
    public string pCredPres {
        get {
            return this.fpCredPres;
        }
        set {
            this.SetpCredPres(value);
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("vCredPres", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("vCredPresCondSus", typeof(string))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
    [System.ComponentModel.Browsable(false)]
    public string Item {
        get {
            return this.fitem;
        }
        set {
            this.fitem = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.Browsable(false)]
    public untClasseBase.TipoCredPres ItemElementName {
        get {
            return this.fitemElementName;
        }
        set {
            this.fitemElementName = value;
        }
    }
    static TCredPres()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseEnviNFe).TypeHandle);
    }

    public TCredPres() 
    {
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    
    /// <summary>
    /// Returns the runtime class of an object
    /// </summary> 
    [return: TAliasType(typeof (TClass))]
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    /// <summary>
    /// Returns the class name of an object
    /// </summary> 
    [TMethod(4u)]
    public static string ClassName(TClass Self)
    {
      return (TObjectHelper.ClassName((TClass) Self));
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(TClass Self, [In] string Name)
    {
      return (TObjectHelper.ClassNameIs((TClass) Self, (string) Name));
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof (TClass))]
    public static TClass ClassParent(TClass Self)
    {
      return (TObjectHelper.ClassParent((TClass) Self));
    }
    
    [TMethod(4u)]
    public static Type ClassInfo(TClass Self)
    {
      return (TObjectHelper.ClassInfo((TClass) Self));
    }
    
    /// <summary>
    ///  Tests if this class descends from a particular class
    /// </summary>
    [TMethod(4u)]
    public static bool InheritsFrom(TClass Self, TClass AClass)
    {
      return (TObjectHelper.InheritsFrom((TClass) Self, (TClass) AClass));
    }
    
    /// <summary>
    ///  Return the address of a method
    /// </summary> 
    [TMethod(4u)]
    public static MemberInfo MethodAddress(TClass Self, [In] string AName)
    {
      return (TObjectHelper.MethodAddress((TClass) Self, (string) AName));
    }
    
    /// <summary>
    ///  Returns the name of a runtime method
    /// </summary> 
    [TMethod(4u)]
    public static string MethodName(TClass Self, MemberInfo ACode)
    {
      return (TObjectHelper.MethodName((TClass) Self, (MemberInfo) ACode));
    }
    
    /// <summary>
    ///  Returns the address of a given item for an object.
    /// </summary>
    public object FieldAddress([In]  string AName)
    {
      return (TObjectHelper.FieldAddress(this, (string) AName));
    }
    
    /// <summary>
    ///  Default handler of messages
    /// </summary> 
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
[TUnitName("untClasseEnviNFe")]
public class TCredPresOper {
    
    internal string fvBCCredPres;
    
    internal string fcCredPres;
    
    internal TCredPres fgIBSCredPres;
    
    internal TCredPres fgCBSCredPres;
    
    internal void SetvBCCredPres(string vBCCredPres) {
        this.fvBCCredPres = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCCredPres);
    }
    
    internal void SetcCredPres(string cCredPres) {
        this.fcCredPres = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cCredPres);
    }

    [System.ComponentModel.Browsable(false)]
    public string vBCCredPres {
        get {
            return this.fvBCCredPres;
        }
        set {
            this.SetvBCCredPres(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string cCredPres {
        get {
            return this.fcCredPres;
        }
        set {
            this.SetcCredPres(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public TCredPres gIBSCredPres {
        get {
            return this.fgIBSCredPres;
        }
        set {
            this.fgIBSCredPres = value;
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public TCredPres gCBSCredPres {
        get {
            return this.fgCBSCredPres;
        }
        set {
            this.fgCBSCredPres = value;
        }
    }

    static TCredPresOper()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseEnviNFe).TypeHandle);
    }

    public TCredPresOper() 
    {
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }
    
    
    /// <summary>
    /// Returns the runtime class of an object
    /// </summary> 
    [return: TAliasType(typeof (TClass))]
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    /// <summary>
    /// Returns the class name of an object
    /// </summary> 
    [TMethod(4u)]
    public static string ClassName(TClass Self)
    {
      return (TObjectHelper.ClassName((TClass) Self));
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(TClass Self, [In] string Name)
    {
      return (TObjectHelper.ClassNameIs((TClass) Self, (string) Name));
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof (TClass))]
    public static TClass ClassParent(TClass Self)
    {
      return (TObjectHelper.ClassParent((TClass) Self));
    }
    
    [TMethod(4u)]
    public static Type ClassInfo(TClass Self)
    {
      return (TObjectHelper.ClassInfo((TClass) Self));
    }
    
    /// <summary>
    ///  Tests if this class descends from a particular class
    /// </summary>
    [TMethod(4u)]
    public static bool InheritsFrom(TClass Self, TClass AClass)
    {
      return (TObjectHelper.InheritsFrom((TClass) Self, (TClass) AClass));
    }
    
    /// <summary>
    ///  Return the address of a method
    /// </summary> 
    [TMethod(4u)]
    public static MemberInfo MethodAddress(TClass Self, [In] string AName)
    {
      return (TObjectHelper.MethodAddress((TClass) Self, (string) AName));
    }
    
    /// <summary>
    ///  Returns the name of a runtime method
    /// </summary> 
    [TMethod(4u)]
    public static string MethodName(TClass Self, MemberInfo ACode)
    {
      return (TObjectHelper.MethodName((TClass) Self, (MemberInfo) ACode));
    }
    
    /// <summary>
    ///  Returns the address of a given item for an object.
    /// </summary>
    public object FieldAddress([In]  string AName)
    {
      return (TObjectHelper.FieldAddress(this, (string) AName));
    }
    
    /// <summary>
    ///  Default handler of messages
    /// </summary> 
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
[TUnitName("untClasseEnviNFe")]
public class TCredPresIBSZFM {
    
    internal string fcompetApur;
    
    internal string ftpCredPresIBSZFM;
    
    internal string fvCredPresIBSZFM;
    
    internal void SetcompetApur(string competApur) {
        this.fcompetApur = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(competApur));
    }
    
    internal void SettpCredPresIBSZFM(string tpCredPresIBSZFM) {
        this.ftpCredPresIBSZFM = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpCredPresIBSZFM));
    }
    
    internal void SetvCredPresIBSZFM(string vCredPresIBSZFM) {
        this.fvCredPresIBSZFM = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCredPresIBSZFM));
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth")]
    [System.ComponentModel.Browsable(false)]
    public string competApur {
        get {
            return this.fcompetApur;
        }
        set {
            this.SetcompetApur(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string tpCredPresIBSZFM {
        get {
            return this.ftpCredPresIBSZFM;
        }
        set {
            this.SettpCredPresIBSZFM(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vCredPresIBSZFM {
        get {
            return this.fvCredPresIBSZFM;
        }
        set {
            this.SetvCredPresIBSZFM(value);
        }
    }
    static TCredPresIBSZFM()
    {
      RuntimeHelpers.RunClassConstructor(typeof (Units.untClasseEnviNFe).TypeHandle);
    }

    public TCredPresIBSZFM()
    {
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    
    /// <summary>
    /// Returns the runtime class of an object
    /// </summary> 
    [return: TAliasType(typeof (TClass))]
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    /// <summary>
    /// Returns the class name of an object
    /// </summary> 
    [TMethod(4u)]
    public static string ClassName(TClass Self)
    {
      return (TObjectHelper.ClassName((TClass) Self));
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(TClass Self, [In] string Name)
    {
      return (TObjectHelper.ClassNameIs((TClass) Self, (string) Name));
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof (TClass))]
    public static TClass ClassParent(TClass Self)
    {
      return (TObjectHelper.ClassParent((TClass) Self));
    }
    
    [TMethod(4u)]
    public static Type ClassInfo(TClass Self)
    {
      return (TObjectHelper.ClassInfo((TClass) Self));
    }
    
    /// <summary>
    ///  Tests if this class descends from a particular class
    /// </summary>
    [TMethod(4u)]
    public static bool InheritsFrom(TClass Self, TClass AClass)
    {
      return (TObjectHelper.InheritsFrom((TClass) Self, (TClass) AClass));
    }
    
    /// <summary>
    ///  Return the address of a method
    /// </summary> 
    [TMethod(4u)]
    public static MemberInfo MethodAddress(TClass Self, [In] string AName)
    {
      return (TObjectHelper.MethodAddress((TClass) Self, (string) AName));
    }
    
    /// <summary>
    ///  Returns the name of a runtime method
    /// </summary> 
    [TMethod(4u)]
    public static string MethodName(TClass Self, MemberInfo ACode)
    {
      return (TObjectHelper.MethodName((TClass) Self, (MemberInfo) ACode));
    }
    
    /// <summary>
    ///  Returns the address of a given item for an object.
    /// </summary>
    public object FieldAddress([In]  string AName)
    {
      return (TObjectHelper.FieldAddress(this, (string) AName));
    }
    
    /// <summary>
    ///  Default handler of messages
    /// </summary> 
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
}

}
