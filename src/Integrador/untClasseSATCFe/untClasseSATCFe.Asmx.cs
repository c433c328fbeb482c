namespace untClasseSATCFe {
    using System;
    using System.Xml.Serialization;
    using Elrevia.Delphi;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [TUnitName("untClasseSATCFe")]
    public partial class envCFeCFeInfCFeDetImpostoICMSICMS00 {
        public class kt : Elrevia.Delphi.TClass { public kt() : base(typeof(envCFeCFeInfCFeDetImpostoICMSICMS00).TypeHandle) { } }
        
        internal string forig;
        
        internal string fcST;
        
        internal string fpICMS;
        
        internal string fvICMS;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string Orig {
            get {
                string result = this.forig;
                return result;
            }
            set {
                this.forig = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string CST {
            get {
                string result = this.fcST;
                return result;
            }
            set {
                this.fcST = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string pICMS {
            get {
                string result = this.fpICMS;
                return result;
            }
            set {
                this.fpICMS = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vICMS {
            get {
                string result = this.fvICMS;
                return result;
            }
            set {
                this.fvICMS = value;
            }
        }
        
        #region Métodos sintetizados
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Classes.TClass")]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        [TMethod(4)]
        public static string ClassName(envCFeCFeInfCFeDetImpostoICMSICMS00.kt Self) {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(4)]
        public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoICMSICMS00.kt Self, [System.Runtime.InteropServices.ComAliasNameAttribute("System.WideString")]
                [System.Runtime.InteropServices.InAttribute()]
                string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(4)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Classes.TClass")]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(envCFeCFeInfCFeDetImpostoICMSICMS00.kt Self) {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(4)]
        public static Type ClassInfo(envCFeCFeInfCFeDetImpostoICMSICMS00.kt Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(4)]
        public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoICMSICMS00.kt Self, [System.Runtime.InteropServices.ComAliasNameAttribute("Classes.TClass")]
                [TAliasType(typeof(__na21253d601aa31a4612b438b))]
                __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoICMSICMS00.kt Self, [System.Runtime.InteropServices.ComAliasNameAttribute("System.WideString")]
                [System.Runtime.InteropServices.InAttribute()]
                string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(4)]
        public static string MethodName(envCFeCFeInfCFeDetImpostoICMSICMS00.kt Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public object FieldAddress([System.Runtime.InteropServices.ComAliasNameAttribute("System.WideString")]
                [System.Runtime.InteropServices.InAttribute()]
                string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        #endregion
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [TUnitName("untClasseSATCFe")]
    public partial class envCFeCFeInfCFeDetImpostoICMSICMS40 {
        public class ku : Elrevia.Delphi.TClass { public ku() : base(typeof(envCFeCFeInfCFeDetImpostoICMSICMS40).TypeHandle) { } }
        
        internal string forig;
        
        internal string fcST;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string Orig {
            get {
                string result = this.forig;
                return result;
            }
            set {
                this.forig = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string CST {
            get {
                string result = this.fcST;
                return result;
            }
            set {
                this.fcST = value;
            }
        }
        
        #region Métodos sintetizados
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Classes.TClass")]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        [TMethod(4)]
        public static string ClassName(envCFeCFeInfCFeDetImpostoICMSICMS40.ku Self) {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(4)]
        public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoICMSICMS40.ku Self, [System.Runtime.InteropServices.ComAliasNameAttribute("System.WideString")]
                [System.Runtime.InteropServices.InAttribute()]
                string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(4)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Classes.TClass")]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(envCFeCFeInfCFeDetImpostoICMSICMS40.ku Self) {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(4)]
        public static Type ClassInfo(envCFeCFeInfCFeDetImpostoICMSICMS40.ku Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(4)]
        public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoICMSICMS40.ku Self, [System.Runtime.InteropServices.ComAliasNameAttribute("Classes.TClass")]
                [TAliasType(typeof(__na21253d601aa31a4612b438b))]
                __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoICMSICMS40.ku Self, [System.Runtime.InteropServices.ComAliasNameAttribute("System.WideString")]
                [System.Runtime.InteropServices.InAttribute()]
                string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(4)]
        public static string MethodName(envCFeCFeInfCFeDetImpostoICMSICMS40.ku Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public object FieldAddress([System.Runtime.InteropServices.ComAliasNameAttribute("System.WideString")]
                [System.Runtime.InteropServices.InAttribute()]
                string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        #endregion
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [TUnitName("untClasseSATCFe")]
    public partial class envCFeCFeInfCFeDetImpostoICMSICMSSN102 {
        public class kv : Elrevia.Delphi.TClass { public kv() : base(typeof(envCFeCFeInfCFeDetImpostoICMSICMSSN102).TypeHandle) { } }
        
        internal string forig;
        
        internal string fcSOSN;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string Orig {
            get {
                string result = this.forig;
                return result;
            }
            set {
                this.forig = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string CSOSN {
            get {
                string result = this.fcSOSN;
                return result;
            }
            set {
                this.fcSOSN = value;
            }
        }
        
        #region Métodos sintetizados
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Classes.TClass")]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        [TMethod(4)]
        public static string ClassName(envCFeCFeInfCFeDetImpostoICMSICMSSN102.kv Self) {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(4)]
        public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoICMSICMSSN102.kv Self, [System.Runtime.InteropServices.ComAliasNameAttribute("System.WideString")]
                [System.Runtime.InteropServices.InAttribute()]
                string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(4)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Classes.TClass")]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(envCFeCFeInfCFeDetImpostoICMSICMSSN102.kv Self) {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(4)]
        public static Type ClassInfo(envCFeCFeInfCFeDetImpostoICMSICMSSN102.kv Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(4)]
        public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoICMSICMSSN102.kv Self, [System.Runtime.InteropServices.ComAliasNameAttribute("Classes.TClass")]
                [TAliasType(typeof(__na21253d601aa31a4612b438b))]
                __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoICMSICMSSN102.kv Self, [System.Runtime.InteropServices.ComAliasNameAttribute("System.WideString")]
                [System.Runtime.InteropServices.InAttribute()]
                string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(4)]
        public static string MethodName(envCFeCFeInfCFeDetImpostoICMSICMSSN102.kv Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public object FieldAddress([System.Runtime.InteropServices.ComAliasNameAttribute("System.WideString")]
                [System.Runtime.InteropServices.InAttribute()]
                string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        #endregion
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [TUnitName("untClasseSATCFe")]
    public partial class envCFeCFeInfCFeDetImpostoICMSICMSSN900 {
        public class kw : Elrevia.Delphi.TClass { public kw() : base(typeof(envCFeCFeInfCFeDetImpostoICMSICMSSN900).TypeHandle) { } }
        
        internal string forig;
        
        internal string fcSOSN;
        
        internal string fpICMS;
        
        internal string fvICMS;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string Orig {
            get {
                string result = this.forig;
                return result;
            }
            set {
                this.forig = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string CSOSN {
            get {
                string result = this.fcSOSN;
                return result;
            }
            set {
                this.fcSOSN = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string pICMS {
            get {
                string result = this.fpICMS;
                return result;
            }
            set {
                this.fpICMS = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vICMS {
            get {
                string result = this.fvICMS;
                return result;
            }
            set {
                this.fvICMS = value;
            }
        }
        
        #region Métodos sintetizados
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Classes.TClass")]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        [TMethod(4)]
        public static string ClassName(envCFeCFeInfCFeDetImpostoICMSICMSSN900.kw Self) {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(4)]
        public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoICMSICMSSN900.kw Self, [System.Runtime.InteropServices.ComAliasNameAttribute("System.WideString")]
                [System.Runtime.InteropServices.InAttribute()]
                string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(4)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Classes.TClass")]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(envCFeCFeInfCFeDetImpostoICMSICMSSN900.kw Self) {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(4)]
        public static Type ClassInfo(envCFeCFeInfCFeDetImpostoICMSICMSSN900.kw Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(4)]
        public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoICMSICMSSN900.kw Self, [System.Runtime.InteropServices.ComAliasNameAttribute("Classes.TClass")]
                [TAliasType(typeof(__na21253d601aa31a4612b438b))]
                __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoICMSICMSSN900.kw Self, [System.Runtime.InteropServices.ComAliasNameAttribute("System.WideString")]
                [System.Runtime.InteropServices.InAttribute()]
                string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(4)]
        public static string MethodName(envCFeCFeInfCFeDetImpostoICMSICMSSN900.kw Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public object FieldAddress([System.Runtime.InteropServices.ComAliasNameAttribute("System.WideString")]
                [System.Runtime.InteropServices.InAttribute()]
                string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        #endregion
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [TUnitName("untClasseSATCFe")]
    public partial class envCFeCFeInfCFeDetImpostoISSQN {
        public class kx : Elrevia.Delphi.TClass { public kx() : base(typeof(envCFeCFeInfCFeDetImpostoISSQN).TypeHandle) { } }
        internal string fvDeducISSQN;

        internal string fvBC;

        internal string fvAliq;

        internal string fvISSQN;

        internal string fcMunFG;

        internal string fcListServ;

        internal string fcServTribMun;

        internal string fcNatOp;

        internal string findIncFisc;

        internal void SetcMunFG(string cMunFG) {
            fcMunFG = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cMunFG));
        }
        
        internal void SetcListServ(string cListServ) {
            fcListServ = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cListServ));
        }
        
        internal void SetcServTribMun(string cServTribMun) {
            fcServTribMun = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cServTribMun));
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vDeducISSQN {
            get {
                return this.fvDeducISSQN;
            }
            set {
                this.fvDeducISSQN = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string vBC {
            get {
                return this.fvBC;
            }
            set {
                this.fvBC = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string vAliq {
            get {
                return this.fvAliq;
            }
            set {
                this.fvAliq = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string vISSQN {
            get {
                return this.fvISSQN;
            }
            set {
                this.fvISSQN = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string cMunFG {
            get {
                return this.fcMunFG;
            }
            set {
                SetcMunFG(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string cListServ {
            get {
                return this.fcListServ;
            }
            set {
                this.SetcListServ(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string cServTribMun {
            get {
                return this.fcServTribMun;
            }
            set {
                this.SetcServTribMun(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string cNatOp {
            get {
                return this.fcNatOp;
            }
            set {
                this.fcNatOp = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string indIncFisc {
            get {
                return this.findIncFisc;
            }
            set {
                this.findIncFisc = value;
            }
        }
        
        #region Métodos sintetizados
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Classes.TClass")]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        [TMethod(4)]
        public static string ClassName(envCFeCFeInfCFeDetImpostoISSQN.kx Self) {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(4)]
        public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoISSQN.kx Self, [System.Runtime.InteropServices.ComAliasNameAttribute("System.WideString")]
                [System.Runtime.InteropServices.InAttribute()]
                string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(4)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Classes.TClass")]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(envCFeCFeInfCFeDetImpostoISSQN.kx Self) {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(4)]
        public static Type ClassInfo(envCFeCFeInfCFeDetImpostoISSQN.kx Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(4)]
        public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoISSQN.kx Self, [System.Runtime.InteropServices.ComAliasNameAttribute("Classes.TClass")]
                [TAliasType(typeof(__na21253d601aa31a4612b438b))]
                __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoISSQN.kx Self, [System.Runtime.InteropServices.ComAliasNameAttribute("System.WideString")]
                [System.Runtime.InteropServices.InAttribute()]
                string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(4)]
        public static string MethodName(envCFeCFeInfCFeDetImpostoISSQN.kx Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public object FieldAddress([System.Runtime.InteropServices.ComAliasNameAttribute("System.WideString")]
                [System.Runtime.InteropServices.InAttribute()]
                string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        #endregion
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [TUnitName("untClasseSATCFe")]
    public partial class envCFeCFeInfCFeTotal {
        public class ky : Elrevia.Delphi.TClass { public ky() : base(typeof(envCFeCFeInfCFeTotal).TypeHandle) { } }
        
        internal envCFeCFeInfCFeTotalICMSTot fiCMSTot;
        
        internal string fvCFe;
        
        internal envCFeCFeInfCFeTotalISSQNtot fiSSQNtot;
        
        internal envCFeCFeInfCFeTotalDescAcrEntr fdescAcrEntr;
        
        internal string fvCFeLei12741;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public envCFeCFeInfCFeTotalICMSTot ICMSTot {
            get {
                envCFeCFeInfCFeTotalICMSTot result = this.fiCMSTot;
                return result;
            }
            set {
                this.fiCMSTot = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vCFe {
            get {
                string result = this.fvCFe;
                return result;
            }
            set {
                this.fvCFe = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public envCFeCFeInfCFeTotalISSQNtot ISSQNtot {
            get {
                envCFeCFeInfCFeTotalISSQNtot result = this.fiSSQNtot;
                return result;
            }
            set {
                this.fiSSQNtot = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public envCFeCFeInfCFeTotalDescAcrEntr DescAcrEntr {
            get {
                return this.fdescAcrEntr;
            }
            set {
                this.fdescAcrEntr = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vCFeLei12741 {
            get {
                return this.fvCFeLei12741;
            }
            set {
                this.SetvCFeLei12741(value);
            }
        }
        
        internal void SetvCFeLei12741(string vCFeLei12741) {
            fvCFeLei12741 = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCFeLei12741));
        }
        
        #region Métodos sintetizados
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Classes.TClass")]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        [TMethod(4)]
        public static string ClassName(envCFeCFeInfCFeTotal.ky Self) {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(4)]
        public static bool ClassNameIs(envCFeCFeInfCFeTotal.ky Self, [System.Runtime.InteropServices.ComAliasNameAttribute("System.WideString")]
                [System.Runtime.InteropServices.InAttribute()]
                string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(4)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Classes.TClass")]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(envCFeCFeInfCFeTotal.ky Self) {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(4)]
        public static Type ClassInfo(envCFeCFeInfCFeTotal.ky Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(4)]
        public static bool InheritsFrom(envCFeCFeInfCFeTotal.ky Self, [System.Runtime.InteropServices.ComAliasNameAttribute("Classes.TClass")]
                [TAliasType(typeof(__na21253d601aa31a4612b438b))]
                __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(envCFeCFeInfCFeTotal.ky Self, [System.Runtime.InteropServices.ComAliasNameAttribute("System.WideString")]
                [System.Runtime.InteropServices.InAttribute()]
                string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(4)]
        public static string MethodName(envCFeCFeInfCFeTotal.ky Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public object FieldAddress([System.Runtime.InteropServices.ComAliasNameAttribute("System.WideString")]
                [System.Runtime.InteropServices.InAttribute()]
                string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        #endregion
    }
}
