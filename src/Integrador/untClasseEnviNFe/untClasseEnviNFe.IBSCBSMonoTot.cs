namespace untClasseEnviNFe {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TIBSCBSMonoTotGIBSGIBSMun {
        public class dt : Elrevia.Delphi.TClass { public dt() : base(typeof(TIBSCBSMonoTotGIBSGIBSMun).TypeHandle) { } }
        
        internal string fvDif;
        
        internal string fvDevTrib;
        
        internal string fvIBSMun;
        [System.ComponentModel.Browsable(false)]
        public string vDif {
            get {
                return this.fvDif;
            }
            set {
                this.SetvDif(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vDevTrib {
            get {
                return this.fvDevTrib;
            }
            set {
                this.SetvDevTrib(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vIBSMun {
            get {
                return this.fvIBSMun;
            }
            set {
                this.SetvIBSMun(value);
            }
        }
        
        internal void SetvDif(string vDif) {
            this.fvDif = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDif);
        }
        
        internal void SetvDevTrib(string vDevTrib) {
            this.fvDevTrib = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDevTrib);
        }
        
        internal void SetvIBSMun(string vIBSMun) {
            this.fvIBSMun = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSMun);
        }
        
        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string ClassName(dt Self) {
            return Elrevia.Delphi.TObjectHelper.ClassName(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)));
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool ClassNameIs(dt Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), Name);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(dt Self) {
            return ((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Elrevia.Delphi.TObjectHelper.ClassParent(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)))));
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Type ClassInfo(dt Self) {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)));
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool InheritsFrom(dt Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), AClass);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(dt Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), AName);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string MethodName(dt Self, System.Reflection.MemberInfo ACode) {
            return Elrevia.Delphi.TObjectHelper.MethodName(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TIBSCBSMonoTotGCBS {
        public class du : Elrevia.Delphi.TClass { public du() : base(typeof(TIBSCBSMonoTotGCBS).TypeHandle) { } }
        
        internal string fvDif;
        
        internal string fvDevTrib;
        
        internal string fvCBS;
        
        internal string fvCredPres;
        
        internal string fvCredPresCondSus;
        [System.ComponentModel.Browsable(false)]
        public string vDif {
            get {
                return this.fvDif;
            }
            set {
                this.SetvDif(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vDevTrib {
            get {
                return this.fvDevTrib;
            }
            set {
                this.SetvDevTrib(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vCBS {
            get {
                return this.fvCBS;
            }
            set {
                this.SetvCBS(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vCredPres {
            get {
                return this.fvCredPres;
            }
            set {
                this.SetvCredPres(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vCredPresCondSus {
            get {
                return this.fvCredPresCondSus;
            }
            set {
                this.SetvCredPresCondSus(value);
            }
        }
        
        internal void SetvDif(string vDif) {
            this.fvDif = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDif);
        }
        
        internal void SetvDevTrib(string vDevTrib) {
            this.fvDevTrib = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDevTrib);
        }
        
        internal void SetvCBS(string vCBS) {
            this.fvCBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBS);
        }
        
        internal void SetvCredPres(string vCredPres) {
            this.fvCredPres = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCredPres);
        }
        
        internal void SetvCredPresCondSus(string vCredPresCondSus) {
            this.fvCredPresCondSus = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCredPresCondSus);
        }
        
        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string ClassName(du Self) {
            return Elrevia.Delphi.TObjectHelper.ClassName(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)));
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool ClassNameIs(du Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), Name);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(du Self) {
            return ((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Elrevia.Delphi.TObjectHelper.ClassParent(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)))));
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Type ClassInfo(du Self) {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)));
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool InheritsFrom(du Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), AClass);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(du Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), AName);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string MethodName(du Self, System.Reflection.MemberInfo ACode) {
            return Elrevia.Delphi.TObjectHelper.MethodName(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TIBSCBSMonoTotGMono {
        public class dv : Elrevia.Delphi.TClass { public dv() : base(typeof(TIBSCBSMonoTotGMono).TypeHandle) { } }
        
        internal string fvIBSMono;
        
        internal string fvCBSMono;
        
        internal string fvIBSMonoReten;
        
        internal string fvCBSMonoReten;
        
        internal string fvIBSMonoRet;
        
        internal string fvCBSMonoRet;
        [System.ComponentModel.Browsable(false)]
        public string vIBSMono {
            get {
                return this.fvIBSMono;
            }
            set {
                this.SetvIBSMono(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vCBSMono {
            get {
                return this.fvCBSMono;
            }
            set {
                this.SetvCBSMono(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vIBSMonoReten {
            get {
                return this.fvIBSMonoReten;
            }
            set {
                this.SetvIBSMonoReten(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vCBSMonoReten {
            get {
                return this.fvCBSMonoReten;
            }
            set {
                this.SetvCBSMonoReten(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vIBSMonoRet {
            get {
                return this.fvIBSMonoRet;
            }
            set {
                this.SetvIBSMonoRet(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vCBSMonoRet {
            get {
                return this.fvCBSMonoRet;
            }
            set {
                this.SetvCBSMonoRet(value);
            }
        }
        
        internal void SetvIBSMono(string vIBSMono) {
            this.fvIBSMono = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSMono);
        }
        
        internal void SetvCBSMono(string vCBSMono) {
            this.fvCBSMono = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBSMono);
        }
        
        internal void SetvIBSMonoReten(string vIBSMonoReten) {
            this.fvIBSMonoReten = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSMonoReten);
        }
        
        internal void SetvCBSMonoReten(string vCBSMonoReten) {
            this.fvCBSMonoReten = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBSMonoReten);
        }
        
        internal void SetvIBSMonoRet(string vIBSMonoRet) {
            this.fvIBSMonoRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSMonoRet);
        }
        
        internal void SetvCBSMonoRet(string vCBSMonoRet) {
            this.fvCBSMonoRet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBSMonoRet);
        }
        
        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string ClassName(dv Self) {
            return Elrevia.Delphi.TObjectHelper.ClassName(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)));
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool ClassNameIs(dv Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), Name);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(dv Self) {
            return ((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Elrevia.Delphi.TObjectHelper.ClassParent(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)))));
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Type ClassInfo(dv Self) {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)));
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool InheritsFrom(dv Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), AClass);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(dv Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), AName);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string MethodName(dv Self, System.Reflection.MemberInfo ACode) {
            return Elrevia.Delphi.TObjectHelper.MethodName(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TIBSCBSMonoTotGEstornoCred {
        public class dw : Elrevia.Delphi.TClass { public dw() : base(typeof(TIBSCBSMonoTotGEstornoCred).TypeHandle) { } }
        
        internal string fvIBSEstCred;
        
        internal string fvCBSEstCred;
        [System.ComponentModel.Browsable(false)]
        public string vIBSEstCred {
            get {
                return this.fvIBSEstCred;
            }
            set {
                this.SetvIBSEstCred(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vCBSEstCred {
            get {
                return this.fvCBSEstCred;
            }
            set {
                this.SetvCBSEstCred(value);
            }
        }
        
        internal void SetvIBSEstCred(string vIBSEstCred) {
            this.fvIBSEstCred = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSEstCred);
        }
        
        internal void SetvCBSEstCred(string vCBSEstCred) {
            this.fvCBSEstCred = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBSEstCred);
        }
        
        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string ClassName(dw Self) {
            return Elrevia.Delphi.TObjectHelper.ClassName(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)));
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool ClassNameIs(dw Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), Name);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(dw Self) {
            return ((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Elrevia.Delphi.TObjectHelper.ClassParent(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)))));
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Type ClassInfo(dw Self) {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)));
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool InheritsFrom(dw Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), AClass);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(dw Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), AName);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string MethodName(dw Self, System.Reflection.MemberInfo ACode) {
            return Elrevia.Delphi.TObjectHelper.MethodName(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TNFeInfNFeTransp {
        public class dx : Elrevia.Delphi.TClass { public dx() : base(typeof(TNFeInfNFeTransp).TypeHandle) { } }
        
        internal string fmodFrete;
        
        internal TNFeInfNFeTranspTransporta ftransporta;
        
        internal TNFeInfNFeTranspRetTransp fretTransp;
        
        internal object[] fitems;
        
        internal TipoVeiculoTransp[] fitemsElementName;
        
        internal TNFeInfNFeTranspVol[] fvol;
        [System.ComponentModel.Browsable(false)]
        public string modFrete {
            get {
                return this.fmodFrete;
            }
            set {
                this.SetmodFrete(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TNFeInfNFeTranspTransporta transporta {
            get {
                return this.ftransporta;
            }
            set {
                this.ftransporta = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TNFeInfNFeTranspRetTransp retTransp {
            get {
                return this.fretTransp;
            }
            set {
                this.fretTransp = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("balsa", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("reboque", typeof(TVeiculo))]
        [System.Xml.Serialization.XmlElementAttribute("vagao", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("veicTransp", typeof(TVeiculo))]
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.fitems;
            }
            set {
                this.fitems = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        public TipoVeiculoTransp[] ItemsElementName {
            get {
                return this.fitemsElementName;
            }
            set {
                this.fitemsElementName = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute("vol")]
        public TNFeInfNFeTranspVol[] vol {
            get {
                return this.fvol;
            }
            set {
                this.fvol = value;
            }
        }
        
        internal void SetmodFrete(string modFrete) {
            this.fmodFrete = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modFrete);
        }
        
        public void SetaOcorItems(int Tam) {
            TNFeInfNFeTransp TNFeInfNFeTransp = this;
            int ctd;
            int vc;
            object[] Vtrab = TNFeInfNFeTransp.fitems;
            int qtd = Tam;
            if (Tam < 0) {
                qtd = 0;
            }
            object[] NewValor = new object[qtd];
            object[] NewValor2 = NewValor;
            if (((Tam > 0) 
                        && (Vtrab != null))) {
                int Numelem = Vtrab.Length;
                if ((Numelem > Tam)) {
                    Numelem = Tam;
                }
                if ((Numelem > 0)) {
                    System.Array.Copy(Vtrab, 0, NewValor2, 0, Numelem);
                }
            }
            TNFeInfNFeTransp.fitems = NewValor;
            TNFeInfNFeTransp TNFeInfNFeTransp2 = this;
            TipoVeiculoTransp[] VtrabV = TNFeInfNFeTransp2.fitemsElementName;
            int qtdV = Tam;
            if (Tam < 0) {
                qtdV = 0;
            }
            TipoVeiculoTransp[] NItemsEle = new TipoVeiculoTransp[qtdV];
            TipoVeiculoTransp[] NItemsEle2 = NItemsEle;
            if (((Tam > 0) 
                        && (VtrabV != null))) {
                int NumelemV = VtrabV.Length;
                if ((NumelemV > Tam)) {
                    NumelemV = Tam;
                }
                if ((NumelemV > 0)) {
                    System.Array.Copy(VtrabV, 0, NItemsEle2, 0, NumelemV);
                }
            }
            TNFeInfNFeTransp2.fitemsElementName = NItemsEle;
            vc = 0;
            ctd = (Tam - 1);
            if ((ctd >= 0)) {
                ctd = (ctd + 1);
                do {
                    this.Items[vc] = new object();
                    vc = (vc + 1);
                } while ((vc != ctd));
            }
        }
        
        public void SetaOcorVol(int Tam) {
            TNFeInfNFeTransp TNFeInfNFeTransp = this;
            int vc;
            int ctd;
            TNFeInfNFeTranspVol[] Vtrab = TNFeInfNFeTransp.fvol;
            int qtd = Tam;
            if (Tam < 0) {
                qtd = 0;
            }
            TNFeInfNFeTranspVol[] NewValor = new TNFeInfNFeTranspVol[qtd];
            TNFeInfNFeTranspVol[] NewValor2 = NewValor;
            if (((Tam > 0) 
                        && (Vtrab != null))) {
                int Numelem = Vtrab.Length;
                if ((Numelem > Tam)) {
                    Numelem = Tam;
                }
                if ((Numelem > 0)) {
                    System.Array.Copy(Vtrab, 0, NewValor2, 0, Numelem);
                }
            }
            TNFeInfNFeTransp.fvol = NewValor;
            vc = 0;
            ctd = (Tam - 1);
            if ((ctd >= 0)) {
                ctd = (ctd + 1);
                do {
                    this.vol[vc] = new TNFeInfNFeTranspVol();
                    vc = (vc + 1);
                } while ((vc != ctd));
            }
        }
        
        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string ClassName(dx Self) {
            return Elrevia.Delphi.TObjectHelper.ClassName(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)));
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool ClassNameIs(dx Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), Name);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(dx Self) {
            return ((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Elrevia.Delphi.TObjectHelper.ClassParent(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)))));
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Type ClassInfo(dx Self) {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)));
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool InheritsFrom(dx Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), AClass);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(dx Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), AName);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string MethodName(dx Self, System.Reflection.MemberInfo ACode) {
            return Elrevia.Delphi.TObjectHelper.MethodName(((Elrevia.Delphi.__na21253d601aa31a4612b438b)(Self)), ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
