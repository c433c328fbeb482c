namespace untClasseSATCFe {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class envCFeCFeInfCFeDetImpostoICMSICMS00 {
        
        internal string forig;

        internal string fcST;

        internal string fpICMS;

        internal string fvICMS;

        [System.ComponentModel.Browsable(false)]
        public string Orig {
            get {
                return this.forig;
            }
            set {
                this.forig = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string CST {
            get {
                return this.fcST;
            }
            set {
                this.fcST = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string pICMS {
            get {
                return this.fpICMS;
            }
            set {
                this.fpICMS = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vICMS {
            get {
                return this.fvICMS;
            }
            set {
                this.fvICMS = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class envCFeCFeInfCFeDetImpostoICMSICMS40 {
        
        internal string forig;

        internal string fcST;

        [System.ComponentModel.Browsable(false)]
        public string Orig {
            get {
                return this.forig;
            }
            set {
                this.forig = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string CST {
            get {
                return this.fcST;
            }
            set {
                this.fcST = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class envCFeCFeInfCFeDetImpostoICMSICMSSN102 {
        
        internal string forig;

        internal string fcSOSN;

        [System.ComponentModel.Browsable(false)]
        public string Orig {
            get {
                return this.forig;
            }
            set {
                this.forig = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string CSOSN {
            get {
                return this.fcSOSN;
            }
            set {
                this.fcSOSN = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class envCFeCFeInfCFeDetImpostoICMSICMSSN900 {
        
        internal string forig;

        internal string fcSOSN;

        internal string fpICMS;

        internal string fvICMS;

        [System.ComponentModel.Browsable(false)]
        public string Orig {
            get {
                return this.forig;
            }
            set {
                this.forig = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string CSOSN {
            get {
                return this.fcSOSN;
            }
            set {
                this.fcSOSN = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string pICMS {
            get {
                return this.fpICMS;
            }
            set {
                this.fpICMS = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vICMS {
            get {
                return this.fvICMS;
            }
            set {
                this.fvICMS = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class envCFeCFeInfCFeDetImpostoISSQN {
        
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
            this.fcMunFG = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cMunFG));
        }

        internal void SetcListServ(string cListServ) {
            this.fcListServ = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cListServ));
        }

        internal void SetcServTribMun(string cServTribMun) {
            this.fcServTribMun = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cServTribMun));
        }

        [System.ComponentModel.Browsable(false)]
        public string vDeducISSQN {
            get {
                return this.fvDeducISSQN;
            }
            set {
                this.fvDeducISSQN = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vBC {
            get {
                return this.fvBC;
            }
            set {
                this.fvBC = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vAliq {
            get {
                return this.fvAliq;
            }
            set {
                this.fvAliq = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vISSQN {
            get {
                return this.fvISSQN;
            }
            set {
                this.fvISSQN = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string cMunFG {
            get {
                return this.fcMunFG;
            }
            set {
                this.SetcMunFG(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string cListServ {
            get {
                return this.fcListServ;
            }
            set {
                this.SetcListServ(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string cServTribMun {
            get {
                return this.fcServTribMun;
            }
            set {
                this.SetcServTribMun(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string cNatOp {
            get {
                return this.fcNatOp;
            }
            set {
                this.fcNatOp = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string indIncFisc {
            get {
                return this.findIncFisc;
            }
            set {
                this.findIncFisc = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class envCFeCFeInfCFeTotal {
        
        internal envCFeCFeInfCFeTotalICMSTot fiCMSTot;

        internal string fvCFe;

        internal envCFeCFeInfCFeTotalISSQNtot fiSSQNtot;

        internal envCFeCFeInfCFeTotalDescAcrEntr fdescAcrEntr;

        internal string fvCFeLei12741;

        internal void SetvCFeLei12741(string vCFeLei12741) {
            this.fvCFeLei12741 = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCFeLei12741));
        }

        [System.ComponentModel.Browsable(false)]
        public envCFeCFeInfCFeTotalICMSTot ICMSTot {
            get {
                return this.fiCMSTot;
            }
            set {
                this.fiCMSTot = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vCFe {
            get {
                return this.fvCFe;
            }
            set {
                this.fvCFe = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public envCFeCFeInfCFeTotalISSQNtot ISSQNtot {
            get {
                return this.fiSSQNtot;
            }
            set {
                this.fiSSQNtot = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public envCFeCFeInfCFeTotalDescAcrEntr DescAcrEntr {
            get {
                return this.fdescAcrEntr;
            }
            set {
                this.fdescAcrEntr = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vCFeLei12741 {
            get {
                return this.fvCFeLei12741;
            }
            set {
                this.SetvCFeLei12741(value);
            }
        }
    }
}
