#pragma warning disable 1591

namespace untClasseEnviNFe {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetImpostoICMSICMS51 {
        internal string forig;
        
        internal string fcST;
        
        internal string fmodBC;
        
        internal bool fmodBCSpecified;
        
        internal string fpRedBC;
        
        internal string fcBenefRBC;
        
        internal string fvBC;
        
        internal string fpICMS;
        
        internal string fvICMSOp;
        
        internal string fpDif;
        
        internal string fvICMSDif;
        
        internal string fvICMS;
        
        internal string fvBCFCP;
        
        internal string fpFCP;
        
        internal string fvFCP;
        
        internal string fpFCPDif;
        
        internal string fvFCPDif;
        
        internal string fvFCPEfet;
        
        internal void Setorig(string orig) {
            this.forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
        }
        
        internal void SetcST(string cST) {
            this.fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
        }
        
        internal void SetmodBC(string modBC) {
            this.fmodBC = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBC));
        }
        
        internal void SetpRedBC(string pRedBC) {
            this.fpRedBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBC);
        }
        
        internal void SetcBenefRBC(string cBenefRBC) {
            this.fcBenefRBC = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cBenefRBC));
        }
        
        internal void SetvBC(string vBC) {
            this.fvBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC);
        }
        
        internal void SetpICMS(string pICMS) {
            this.fpICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMS);
        }
        
        internal void SetvICMSOp(string vICMSOp) {
            this.fvICMSOp = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSOp);
        }
        
        internal void SetpDif(string pDif) {
            this.fpDif = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pDif);
        }
        
        internal void SetvICMSDif(string vICMSDif) {
            this.fvICMSDif = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSDif);
        }
        
        internal void SetvICMS(string vICMS) {
            this.fvICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMS);
        }
        
        internal void SetvBCFCP(string vBCFCP) {
            this.fvBCFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCP));
        }
        
        internal void SetpFCP(string pFCP) {
            this.fpFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCP));
        }
        
        internal void SetvFCP(string vFCP) {
            this.fvFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCP));
        }
        
        internal void SetpFCPDif(string pFCPDif) {
            this.fpFCPDif = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPDif));
        }
        
        internal void SetvFCPDif(string vFCPDif) {
            this.fvFCPDif = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPDif));
        }
        
        internal void SetvFCPEfet(string vFCPEfet) {
            this.fvFCPEfet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPEfet));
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modBCSpecified {
            get {
                return this.fmodBCSpecified;
            }
            set {
                this.fmodBCSpecified = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pRedBC {
            get {
                return this.fpRedBC;
            }
            set {
                this.SetpRedBC(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string cBenefRBC {
            get {
                return this.fcBenefRBC;
            }
            set {
                this.SetcBenefRBC(value);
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
        public string vICMSOp {
            get {
                return this.fvICMSOp;
            }
            set {
                this.SetvICMSOp(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pDif {
            get {
                return this.fpDif;
            }
            set {
                this.SetpDif(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vICMSDif {
            get {
                return this.fvICMSDif;
            }
            set {
                this.SetvICMSDif(value);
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
        public string vBCFCP {
            get {
                return this.fvBCFCP;
            }
            set {
                this.SetvBCFCP(value);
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
        
        [System.ComponentModel.Browsable(false)]
        public string pFCPDif {
            get {
                return this.fpFCPDif;
            }
            set {
                this.SetpFCPDif(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vFCPDif {
            get {
                return this.fvFCPDif;
            }
            set {
                this.SetvFCPDif(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vFCPEfet {
            get {
                return this.fvFCPEfet;
            }
            set {
                this.SetvFCPEfet(value);
            }
        }
        
        /// <summary>Destroy the instance</summary>
        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Elrevia.Delphi.TMethod(4)]
        public static string ClassName(TNFeInfNFeDetImpostoICMSICMS51.ck Self) {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Elrevia.Delphi.TMethod(4)]
        public static bool ClassNameIs(TNFeInfNFeDetImpostoICMSICMS51.ck Self, [System.Runtime.InteropServices.In] string Name) {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        [Elrevia.Delphi.TMethod(4)]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(TNFeInfNFeDetImpostoICMSICMS51.ck Self) {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Elrevia.Delphi.TMethod(4)]
        public static System.Type ClassInfo(TNFeInfNFeDetImpostoICMSICMS51.ck Self) {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Elrevia.Delphi.TMethod(4)]
        public static bool InheritsFrom(TNFeInfNFeDetImpostoICMSICMS51.ck Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Elrevia.Delphi.TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(TNFeInfNFeDetImpostoICMSICMS51.ck Self, [System.Runtime.InteropServices.In] string AName) {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Elrevia.Delphi.TMethod(4)]
        public static string MethodName(TNFeInfNFeDetImpostoICMSICMS51.ck Self, System.Reflection.MemberInfo ACode) {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        static TNFeInfNFeDetImpostoICMSICMS51() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TNFeInfNFeDetImpostoICMSICMS53 {
        internal string forig;
        
        internal string fcST;
        
        internal string fqBCMono;
        
        internal string fadRemICMS;
        
        internal string fvICMSMonoOp;
        
        internal string fpDif;
        
        internal string fvICMSMonoDif;
        
        internal string fvICMSMono;
        
        internal string fqBCMonoDif;
        
        internal string fadRemICMSDif;
        
        internal void Setorig(string orig) {
            this.forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
        }
        
        internal void SetcST(string cST) {
            this.fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
        }
        
        internal void SetqBCMono(string qBCMono) {
            this.fqBCMono = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qBCMono));
        }
        
        internal void SetadRemICMS(string adRemICMS) {
            this.fadRemICMS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemICMS));
        }
        
        internal void SetvICMSMonoOp(string vICMSMonoOp) {
            this.fvICMSMonoOp = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSMonoOp));
        }
        
        internal void SetpDif(string pDif) {
            this.fpDif = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pDif));
        }
        
        internal void SetvICMSMonoDif(string vICMSMonoDif) {
            this.fvICMSMonoDif = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSMonoDif));
        }
        
        internal void SetvICMSMono(string vICMSMono) {
            this.fvICMSMono = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSMono));
        }
        
        internal void SetqBCMonoDif(string qBCMonoDif) {
            this.fqBCMonoDif = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qBCMonoDif));
        }
        
        internal void SetadRemICMSDif(string adRemICMSDif) {
            this.fadRemICMSDif = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemICMSDif));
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
        public string qBCMono {
            get {
                return this.fqBCMono;
            }
            set {
                this.SetqBCMono(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string adRemICMS {
            get {
                return this.fadRemICMS;
            }
            set {
                this.SetadRemICMS(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vICMSMonoOp {
            get {
                return this.fvICMSMonoOp;
            }
            set {
                this.SetvICMSMonoOp(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pDif {
            get {
                return this.fpDif;
            }
            set {
                this.SetpDif(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vICMSMonoDif {
            get {
                return this.fvICMSMonoDif;
            }
            set {
                this.SetvICMSMonoDif(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vICMSMono {
            get {
                return this.fvICMSMono;
            }
            set {
                this.SetvICMSMono(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string qBCMonoDif {
            get {
                return this.fqBCMonoDif;
            }
            set {
                this.SetqBCMonoDif(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string adRemICMSDif {
            get {
                return this.fadRemICMSDif;
            }
            set {
                this.SetadRemICMSDif(value);
            }
        }
        
        /// <summary>Destroy the instance</summary>
        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Elrevia.Delphi.TMethod(4)]
        public static string ClassName(TNFeInfNFeDetImpostoICMSICMS53.cl Self) {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Elrevia.Delphi.TMethod(4)]
        public static bool ClassNameIs(TNFeInfNFeDetImpostoICMSICMS53.cl Self, [System.Runtime.InteropServices.In] string Name) {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        [Elrevia.Delphi.TMethod(4)]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(TNFeInfNFeDetImpostoICMSICMS53.cl Self) {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Elrevia.Delphi.TMethod(4)]
        public static System.Type ClassInfo(TNFeInfNFeDetImpostoICMSICMS53.cl Self) {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Elrevia.Delphi.TMethod(4)]
        public static bool InheritsFrom(TNFeInfNFeDetImpostoICMSICMS53.cl Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Elrevia.Delphi.TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(TNFeInfNFeDetImpostoICMSICMS53.cl Self, [System.Runtime.InteropServices.In] string AName) {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Elrevia.Delphi.TMethod(4)]
        public static string MethodName(TNFeInfNFeDetImpostoICMSICMS53.cl Self, System.Reflection.MemberInfo ACode) {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        static TNFeInfNFeDetImpostoICMSICMS53() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }
}

#pragma warning restore 1591
