using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.CodeDom.Compiler;
using Elrevia.Delphi;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Xml.Serialization;
namespace untClasseEnviNFe {

[GeneratedCode("xsd", "2.0.50727.42"), Serializable, DebuggerStepThrough, TUnitName("untClasseEnviNFe"), XmlType(Namespace="http://www.portalfiscal.inf.br/nfe", AnonymousType=true), DesignerCategory("code")]
public partial class TNFeInfNFeDetImpostoICMSICMS60 {
    public class cm : Elrevia.Delphi.TClass { public cm() : base(typeof(TNFeInfNFeDetImpostoICMSICMS60).TypeHandle) { } }
    internal string forig;
    internal string fcST;
    internal string fvBCSTRet;
    internal string fpST;
    internal string fvICMSSubstituto;
    internal string fvICMSSTRet;
    internal string fvBCFCPSTRet;
    internal string fpFCPSTRet;
    internal string fvFCPSTRet;
    internal string fpRedBCEfet;
    internal string fvBCEfet;
    internal string fpICMSEfet;
    internal string fvICMSEfet;
    internal void Setorig(string orig) {
        forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
    }
    
    internal void SetvBCSTRet(string vBCSTRet) {
        if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCSTRet)))) {
            fvBCSTRet = "0.00";
        } else {
            fvBCSTRet = Elrevia.Vcl.Units.SysUtils.Trim(vBCSTRet);
        }
    }
    
    internal void SetpST(string pST) {
        if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pST)))) {
            fpST = "0.00";
        } else {
            fpST = Elrevia.Vcl.Units.SysUtils.Trim(pST);
        }
    }
    
    internal void SetvICMSSubstituto(string vICMSSubstituto) {
        if (!string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCSTRet))) || !string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pST))) || !string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSSubstituto))) || !string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSSTRet)))) {
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSSubstituto)))) {
                fvICMSSubstituto = "0.00";
            } else {
                fvICMSSubstituto = Elrevia.Vcl.Units.SysUtils.Trim(vICMSSubstituto);
            }
        }
    }
    
    internal void SetvICMSSTRet(string vICMSSTRet) {
        if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSSTRet)))) {
            fvICMSSTRet = "0.00";
        } else {
            fvICMSSTRet = Elrevia.Vcl.Units.SysUtils.Trim(vICMSSTRet);
        }
    }
    
    internal void SetvBCFCPSTRet(string vBCFCPSTRet) {
        if (!string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPSTRet))) || !string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPSTRet))) || !string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPSTRet)))) {
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPSTRet)))) {
                fvBCFCPSTRet = "0.00";
            } else {
                fvBCFCPSTRet = Elrevia.Vcl.Units.SysUtils.Trim(vBCFCPSTRet);
            }
        }
    }
    
    internal void SetpFCPSTRet(string pFCPSTRet) {
        if (!string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPSTRet))) || !string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPSTRet))) || !string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPSTRet)))) {
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPSTRet)))) {
                fpFCPSTRet = "0.00";
            } else {
                fpFCPSTRet = Elrevia.Vcl.Units.SysUtils.Trim(pFCPSTRet);
            }
        }
    }
    
    internal void SetvFCPSTRet(string vFCPSTRet) {
        if (!string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPSTRet))) || !string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPSTRet))) || !string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPSTRet)))) {
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPSTRet)))) {
                fvFCPSTRet = "0.00";
            } else {
                fvFCPSTRet = Elrevia.Vcl.Units.SysUtils.Trim(vFCPSTRet);
            }
        }
    }
    
    internal void SetpRedBCEfet(string pRedBCEfet) {
        if ((string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCEfet))) && string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fvBCEfet))) && string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fpICMSEfet))) && string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fvICMSEfet))))) {
            fpRedBCEfet = null;
            fvBCEfet = null;
            fpICMSEfet = null;
            fvICMSEfet = null;
        } else {
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCEfet)))) {
                fpRedBCEfet = "0.00";
            } else {
                fpRedBCEfet = Elrevia.Vcl.Units.SysUtils.Trim(pRedBCEfet);
            }
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fvBCEfet)))) {
                fvBCEfet = "0.00";
            }
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fpICMSEfet)))) {
                fpICMSEfet = "0.00";
            }
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fvICMSEfet)))) {
                fvICMSEfet = "0.00";
            }
        }
    }
    
    internal void SetvBCEfet(string vBCEfet) {
        if ((string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fpRedBCEfet))) && string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCEfet))) && string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fpICMSEfet))) && string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fvICMSEfet))))) {
            fpRedBCEfet = null;
            fvBCEfet = null;
            fpICMSEfet = null;
            fvICMSEfet = null;
        } else {
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fpRedBCEfet)))) {
                fpRedBCEfet = "0.00";
            }
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCEfet)))) {
                fvBCEfet = "0.00";
            } else {
                fvBCEfet = Elrevia.Vcl.Units.SysUtils.Trim(vBCEfet);
            }
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fpICMSEfet)))) {
                fpICMSEfet = "0.00";
            }
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fvICMSEfet)))) {
                fvICMSEfet = "0.00";
            }
        }
    }
    
    internal void SetpICMSEfet(string pICMSEfet) {
        if ((string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fpRedBCEfet))) && string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fvBCEfet))) && string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSEfet))) && string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fvICMSEfet))))) {
            fpRedBCEfet = null;
            fvBCEfet = null;
            fpICMSEfet = null;
            fvICMSEfet = null;
        } else {
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fpRedBCEfet)))) {
                fpRedBCEfet = "0.00";
            }
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fvBCEfet)))) {
                fvBCEfet = "0.00";
            }
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSEfet)))) {
                fpICMSEfet = "0.00";
            } else {
                fpICMSEfet = Elrevia.Vcl.Units.SysUtils.Trim(pICMSEfet);
            }
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fvICMSEfet)))) {
                fvICMSEfet = "0.00";
            }
        }
    }
    
    internal void SetvICMSEfet(string vICMSEfet) {
        if ((string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fpRedBCEfet))) && string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fvBCEfet))) && string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fpICMSEfet))) && string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSEfet))))) {
            fpRedBCEfet = null;
            fvBCEfet = null;
            fpICMSEfet = null;
            fvICMSEfet = null;
        } else {
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fpRedBCEfet)))) {
                fpRedBCEfet = "0.00";
            }
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fvBCEfet)))) {
                fvBCEfet = "0.00";
            }
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fpICMSEfet)))) {
                fpICMSEfet = "0.00";
            }
            if (string.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSEfet)))) {
                fvICMSEfet = "0.00";
            } else {
                fvICMSEfet = Elrevia.Vcl.Units.SysUtils.Trim(vICMSEfet);
            }
        }
    }
    static TNFeInfNFeDetImpostoICMSICMS60() {
        RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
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
    public string vBCSTRet {
        get {
            string result = fvBCSTRet;
            return result;
        }
        set {
            SetvBCSTRet(value);
        }
    }
    
    [Browsable(false)]
    public string pST {
        get {
            string result = fpST;
            return result;
        }
        set {
            SetpST(value);
        }
    }
    
    [Browsable(false)]
    public string vICMSSubstituto {
        get {
            string result = fvICMSSubstituto;
            return result;
        }
        set {
            SetvICMSSubstituto(value);
        }
    }
    
    [Browsable(false)]
    public string vICMSSTRet {
        get {
            string result = fvICMSSTRet;
            return result;
        }
        set {
            SetvICMSSTRet(value);
        }
    }
    
    [Browsable(false)]
    public string vBCFCPSTRet {
        get {
            string result = fvBCFCPSTRet;
            return result;
        }
        set {
            SetvBCFCPSTRet(value);
        }
    }
    
    [Browsable(false)]
    public string pFCPSTRet {
        get {
            string result = fpFCPSTRet;
            return result;
        }
        set {
            SetpFCPSTRet(value);
        }
    }
    
    [Browsable(false)]
    public string vFCPSTRet {
        get {
            string result = fvFCPSTRet;
            return result;
        }
        set {
            SetvFCPSTRet(value);
        }
    }
    
    [Browsable(false)]
    public string pRedBCEfet {
        get {
            string result = fpRedBCEfet;
            return result;
        }
        set {
            SetpRedBCEfet(value);
        }
    }
    
    [Browsable(false)]
    public string vBCEfet {
        get {
            string result = fvBCEfet;
            return result;
        }
        set {
            SetvBCEfet(value);
        }
    }
    
    [Browsable(false)]
    public string pICMSEfet {
        get {
            string result = fpICMSEfet;
            return result;
        }
        set {
            SetpICMSEfet(value);
        }
    }
    
    [Browsable(false)]
    public string vICMSEfet {
        get {
            string result = fvICMSEfet;
            return result;
        }
        set {
            SetvICMSEfet(value);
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
    public static string ClassName(cm Self) {
        return TObjectHelper.ClassName((__na21253d601aa31a4612b438b)Self);
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(cm Self, [In] string Name) {
        return TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b)Self, Name);
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(cm Self) {
        return TObjectHelper.ClassParent((__na21253d601aa31a4612b438b)Self);
    }
    
    [TMethod(4u)]
    public static Type ClassInfo(cm Self) {
        return TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b)Self);
    }
    
    [TMethod(4u)]
    public static bool InheritsFrom(cm Self, __na21253d601aa31a4612b438b AClass) {
        return TObjectHelper.InheritsFrom((__na21253d601aa31a4612b438b)Self, AClass);
    }
    
    [TMethod(4u)]
    public static MemberInfo MethodAddress(cm Self, [In] string AName) {
        return TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b)Self, AName);
    }
    
    [TMethod(4u)]
    public static string MethodName(cm Self, MemberInfo ACode) {
        return TObjectHelper.MethodName((__na21253d601aa31a4612b438b)Self, ACode);
    }
    
    public object FieldAddress([In] string AName) {
        return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message) {
        TObjectHelper.Dispatch(this, ref Message);
    }
}
}
