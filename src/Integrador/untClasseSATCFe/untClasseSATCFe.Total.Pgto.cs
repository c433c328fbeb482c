using Elrevia.Delphi;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using untClasseSATCFe.Units;
using untTrataStrings.Units;
namespace untClasseSATCFe {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038"), System.SerializableAttribute(), DebuggerStepThrough(), TUnitNameAttribute("untClasseSATCFe"), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class envCFeCFeInfCFeTotalICMSTot {
        internal string fvICMS;
        internal string fvProd;
        internal string fvDesc;
        internal string fvPIS;
        internal string fvCOFINS;
        internal string fvPISST;
        internal string fvCOFINSST;
        internal string fvOutro;
        [System.ComponentModel.Browsable(false)]
        public string vICMS {
            get {
                string _vICMS = fvICMS;
                return _vICMS;
            }
            set {
                fvICMS = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vProd {
            get {
                string _vProd = fvProd;
                return _vProd;
            }
            set {
                fvProd = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vDesc {
            get {
                string _vDesc = fvDesc;
                return _vDesc;
            }
            set {
                fvDesc = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vPIS {
            get {
                string _vPIS = fvPIS;
                return _vPIS;
            }
            set {
                fvPIS = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vCOFINS {
            get {
                string _vCOFINS = fvCOFINS;
                return _vCOFINS;
            }
            set {
                fvCOFINS = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vPISST {
            get {
                string _vPISST = fvPISST;
                return _vPISST;
            }
            set {
                fvPISST = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vCOFINSST {
            get {
                string _vCOFINSST = fvCOFINSST;
                return _vCOFINSST;
            }
            set {
                fvCOFINSST = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vOutro {
            get {
                string _vOutro = fvOutro;
                return _vOutro;
            }
            set {
                fvOutro = value;
            }
        }
        public void Free() {
            TObjectHelper.Free(this);
        }
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        [TMethodAttribute(4u)]
        public static string ClassName(Type Self) {
            return TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(Type Self, [In()] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(Type Self) {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(Type Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(Type Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Type Self, [In()] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(4u)]
        public static string MethodName(Type Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In()] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        static envCFeCFeInfCFeTotalICMSTot() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
        }
        public class Type : __na21253d601aa31a4612b438b {
            
            public Type(System.Type AType) : 
                    base(AType) {
            }
            
            public static implicit operator Type(System.Type AType) {
                if (((__na21253d601aa31a4612b438b)(AType)) == null) {
                    return null;
                }
                else {
                    return new Type(AType);
                }
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038"), System.SerializableAttribute(), DebuggerStepThrough(), TUnitNameAttribute("untClasseSATCFe"), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class envCFeCFeInfCFeTotalISSQNtot {
        internal string fvBC;
        internal string fvISS;
        internal string fvPIS;
        internal string fvCOFINS;
        internal string fvPISST;
        internal string fvCOFINSST;
        [System.ComponentModel.Browsable(false)]
        public string vBC {
            get {
                string _vBC = fvBC;
                return _vBC;
            }
            set {
                fvBC = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vISS {
            get {
                string _vISS = fvISS;
                return _vISS;
            }
            set {
                fvISS = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vPIS {
            get {
                string _vPIS = fvPIS;
                return _vPIS;
            }
            set {
                fvPIS = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vCOFINS {
            get {
                string _vCOFINS = fvCOFINS;
                return _vCOFINS;
            }
            set {
                fvCOFINS = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vPISST {
            get {
                string _vPISST = fvPISST;
                return _vPISST;
            }
            set {
                fvPISST = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vCOFINSST {
            get {
                string _vCOFINSST = fvCOFINSST;
                return _vCOFINSST;
            }
            set {
                fvCOFINSST = value;
            }
        }
        public void Free() {
            TObjectHelper.Free(this);
        }
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        [TMethodAttribute(4u)]
        public static string ClassName(Type Self) {
            return TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(Type Self, [In()] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(Type Self) {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(Type Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(Type Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Type Self, [In()] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(4u)]
        public static string MethodName(Type Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In()] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        static envCFeCFeInfCFeTotalISSQNtot() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
        }
        public class Type : __na21253d601aa31a4612b438b {
            
            public Type(System.Type AType) : 
                    base(AType) {
            }
            
            public static implicit operator Type(System.Type AType) {
                if (((__na21253d601aa31a4612b438b)(AType)) == null) {
                    return null;
                }
                else {
                    return new Type(AType);
                }
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038"), System.SerializableAttribute(), DebuggerStepThrough(), TUnitNameAttribute("untClasseSATCFe"), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class envCFeCFeInfCFeTotalDescAcrEntr {
        internal string fitem;
        internal TotalDescAcrEntr fitemElementName;
        [System.Xml.Serialization.XmlElementAttribute("vAcresSubtot", typeof(string)), System.Xml.Serialization.XmlElementAttribute("vDescSubtot", typeof(string)), System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName"), System.ComponentModel.Browsable(false)]
        public string Item {
            get {
                string _item = fitem;
                return _item;
            }
            set {
                fitem = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute(), System.ComponentModel.Browsable(false)]
        public TotalDescAcrEntr ItemElementName {
            get {
                TotalDescAcrEntr _itemElementName = fitemElementName;
                return _itemElementName;
            }
            set {
                fitemElementName = value;
            }
        }
        public void Free() {
            TObjectHelper.Free(this);
        }
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        [TMethodAttribute(4u)]
        public static string ClassName(Type Self) {
            return TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(Type Self, [In()] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(Type Self) {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(Type Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(Type Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Type Self, [In()] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(4u)]
        public static string MethodName(Type Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In()] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        static envCFeCFeInfCFeTotalDescAcrEntr() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
        }
        public class Type : __na21253d601aa31a4612b438b {
            
            public Type(System.Type AType) : 
                    base(AType) {
            }
            
            public static implicit operator Type(System.Type AType) {
                if (((__na21253d601aa31a4612b438b)(AType)) == null) {
                    return null;
                }
                else {
                    return new Type(AType);
                }
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038"), System.SerializableAttribute(), DebuggerStepThrough(), TUnitNameAttribute("untClasseSATCFe"), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class envCFeCFeInfCFePgto {
        internal envCFeCFeInfCFePgtoMP[] fmp;
        internal string fvTroco;
        [System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlElementAttribute("MP")]
        public envCFeCFeInfCFePgtoMP[] MP {
            get {
                envCFeCFeInfCFePgtoMP[] _mp = fmp;
                return _mp;
            }
            set {
                fmp = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vTroco {
            get {
                string _vTroco = fvTroco;
                return _vTroco;
            }
            set {
                fvTroco = value;
            }
        }
        public void SetaOcorMP(int Tam) {
            envCFeCFeInfCFePgtoMP[] tmp = this.fmp;
            envCFeCFeInfCFePgtoMP[] novo = new envCFeCFeInfCFePgtoMP[(Tam < 0 ? 0 : Tam)];
            if ((Tam > 0) && (tmp) != null) {
                System.Array.Copy(tmp, novo, System.Math.Min(Tam, tmp.Length));
            }
            this.fmp = novo;
            int i = 0;
            for (i = 0; i <= Tam - 1; i++) {
                MP[i] = new envCFeCFeInfCFePgtoMP();
            }
        }
        public void Free() {
            TObjectHelper.Free(this);
        }
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        [TMethodAttribute(4u)]
        public static string ClassName(Type Self) {
            return TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(Type Self, [In()] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(Type Self) {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(Type Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(Type Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Type Self, [In()] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(4u)]
        public static string MethodName(Type Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In()] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        static envCFeCFeInfCFePgto() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
        }
        public class Type : __na21253d601aa31a4612b438b {
            
            public Type(System.Type AType) : 
                    base(AType) {
            }
            
            public static implicit operator Type(System.Type AType) {
                if (((__na21253d601aa31a4612b438b)(AType)) == null) {
                    return null;
                }
                else {
                    return new Type(AType);
                }
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038"), System.SerializableAttribute(), DebuggerStepThrough(), TUnitNameAttribute("untClasseSATCFe"), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class envCFeCFeInfCFePgtoMP {
        internal string fcMP;
        internal string fvMP;
        internal string fcAdmC;
        internal void SetcAdmC(string cAdmC) {
            this.fcAdmC = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cAdmC));
        }
        [System.ComponentModel.Browsable(false)]
        public string cMP {
            get {
                string _cMP = fcMP;
                return _cMP;
            }
            set {
                fcMP = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vMP {
            get {
                string _vMP = fvMP;
                return _vMP;
            }
            set {
                fvMP = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string cAdmC {
            get {
                string _cAdmC = fcAdmC;
                return _cAdmC;
            }
            set {
                this.SetcAdmC(value);
            }
        }
        public void Free() {
            TObjectHelper.Free(this);
        }
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        [TMethodAttribute(4u)]
        public static string ClassName(Type Self) {
            return TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(Type Self, [In()] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(Type Self) {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(Type Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(Type Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Type Self, [In()] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(4u)]
        public static string MethodName(Type Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In()] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        static envCFeCFeInfCFePgtoMP() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
        }
        public class Type : __na21253d601aa31a4612b438b {
            
            public Type(System.Type AType) : 
                    base(AType) {
            }
            
            public static implicit operator Type(System.Type AType) {
                if (((__na21253d601aa31a4612b438b)(AType)) == null) {
                    return null;
                }
                else {
                    return new Type(AType);
                }
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038"), System.SerializableAttribute(), DebuggerStepThrough(), TUnitNameAttribute("untClasseSATCFe"), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class envCFeCFeInfCFeInfAdic {
        internal string finfCpl;
        internal void SetinfCpl(string infCpl) {
            this.finfCpl = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(infCpl));
        }
        [System.ComponentModel.Browsable(false)]
        public string infCpl {
            get {
                string _infCpl = finfCpl;
                return _infCpl;
            }
            set {
                this.SetinfCpl(value);
            }
        }
        public void Free() {
            TObjectHelper.Free(this);
        }
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        [TMethodAttribute(4u)]
        public static string ClassName(Type Self) {
            return TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(Type Self, [In()] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(Type Self) {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(Type Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(Type Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Type Self, [In()] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(4u)]
        public static string MethodName(Type Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In()] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        static envCFeCFeInfCFeInfAdic() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
        }
        public class Type : __na21253d601aa31a4612b438b {
            
            public Type(System.Type AType) : 
                    base(AType) {
            }
            
            public static implicit operator Type(System.Type AType) {
                if (((__na21253d601aa31a4612b438b)(AType)) == null) {
                    return null;
                }
                else {
                    return new Type(AType);
                }
            }
        }
    }
}
