using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using Elrevia.Delphi;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace untClasseEnviNFe {

[GeneratedCode("xsd", "2.0.50727.3038"), Serializable, DebuggerStepThrough, TUnitName("untClasseEnviNFe"), XmlType(Namespace="http://www.portalfiscal.inf.br/nfe", AnonymousType=true), DesignerCategory("code")]
public partial class TNFeInfNFeDetImpostoICMSICMS61 {
    public class cn : Elrevia.Delphi.TClass { public cn() : base(typeof(TNFeInfNFeDetImpostoICMSICMS61).TypeHandle) { } }
    internal string forig;
    internal string fcST;
    internal string fqBCMonoRet;
    internal string fadRemICMSRet;
    internal string fvICMSMonoRet;
    internal void Setorig(string orig) {
        forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
    }
    
    internal void SetcST(string cST) {
        fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
    }
    
    internal void SetqBCMonoRet(string qBCMonoRet) {
        fqBCMonoRet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qBCMonoRet));
    }
    
    internal void SetadRemICMSRet(string adRemICMSRet) {
        fadRemICMSRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemICMSRet);
    }
    
    internal void SetvICMSMonoRet(string vICMSMonoRet) {
        fvICMSMonoRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSMonoRet);
    }
    
    [Browsable(false)]
    public string orig {
        get {
            string result = forig;
            return result;
        }
        set {
            Setorig(value);
        }
    }
    
    [Browsable(false)]
    public string CST {
        get {
            string result = fcST;
            return result;
        }
        set {
            fcST = value;
        }
    }
    
    [Browsable(false)]
    public string qBCMonoRet {
        get {
            string result = fqBCMonoRet;
            return result;
        }
        set {
            fqBCMonoRet = value;
        }
    }
    
    [Browsable(false)]
    public string adRemICMSRet {
        get {
            string result = fadRemICMSRet;
            return result;
        }
        set {
            fadRemICMSRet = value;
        }
    }
    
    [Browsable(false)]
    public string vICMSMonoRet {
        get {
            string result = fvICMSMonoRet;
            return result;
        }
        set {
            fvICMSMonoRet = value;
        }
    }
    public void Free() {
        TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType() {
        return TObjectHelper.ClassType(this);
    }
    
    [TMethod(4u)]
    public static string ClassName(cn Self) {
        return TObjectHelper.ClassName((__na21253d601aa31a4612b438b)Self);
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(cn Self, [In] string Name) {
        return TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b)Self, Name);
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(cn Self) {
        return TObjectHelper.ClassParent((__na21253d601aa31a4612b438b)Self);
    }
    
    [TMethod(4u)]
    public static Type ClassInfo(cn Self) {
        return TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b)Self);
    }
    
    [TMethod(4u)]
    public static bool InheritsFrom(cn Self, __na21253d601aa31a4612b438b AClass) {
        return TObjectHelper.InheritsFrom((__na21253d601aa31a4612b438b)Self, AClass);
    }
    
    [TMethod(4u)]
    public static MemberInfo MethodAddress(cn Self, [In] string AName) {
        return TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b)Self, AName);
    }
    
    [TMethod(4u)]
    public static string MethodName(cn Self, MemberInfo ACode) {
        return TObjectHelper.MethodName((__na21253d601aa31a4612b438b)Self, ACode);
    }
    
    public object FieldAddress([In] string AName) {
        return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message) {
        TObjectHelper.Dispatch(this, ref Message);
    }
    static TNFeInfNFeDetImpostoICMSICMS61() {
        RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }
}
}
