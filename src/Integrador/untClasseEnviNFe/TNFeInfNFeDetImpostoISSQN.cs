namespace untClasseEnviNFe {
    using Elrevia.Delphi;
    using System;
    
    
    /// <remarks/>
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [TUnitName("untClasseEnviNFe")]
    public class TNFeInfNFeDetImpostoISSQN {
        
        internal string fvBC;
        
        internal string fvAliq;
        
        internal string fvISSQN;
        
        internal string fcMunFG;
        
        internal string fcListServ;
        
        internal string fvDeducao;
        
        internal string fvOutro;
        
        internal string fvDescIncond;
        
        internal string fvDescCond;
        
        internal string fvISSRet;
        
        internal string findISS;
        
        internal string fcServico;
        
        internal string fcMun;
        
        internal string fcPais;
        
        internal bool fcPaisSpecified;
        
        internal string fnProcesso;
        
        internal string findIncentivo;
        #pragma warning disable
        internal void SetvBC(string vBC) {
            TNFeInfNFeDetImpostoISSQN ie = this;
            ie.fvBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC);
        }
        
        internal void SetvAliq(string vAliq) {
            TNFeInfNFeDetImpostoISSQN ie = this;
            ie.fvAliq = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vAliq);
        }
        
        internal void SetvISSQN(string vISSQN) {
            TNFeInfNFeDetImpostoISSQN ie = this;
            ie.fvISSQN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vISSQN);
        }
        
        internal void SetcMunFG(string cMunFG) {
            TNFeInfNFeDetImpostoISSQN ie = this;
            ie.fcMunFG = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cMunFG);
        }
        
        internal void SetcListServ(string cListServ) {
            TNFeInfNFeDetImpostoISSQN ie = this;
            ie.fcListServ = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cListServ);
        }
        
        internal void SetvDeducao(string vDeducao) {
            TNFeInfNFeDetImpostoISSQN ie = this;
            ie.fvDeducao = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDeducao));
        }
        
        internal void SetvOutro(string vOutro) {
            TNFeInfNFeDetImpostoISSQN ie = this;
            ie.fvOutro = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vOutro));
        }
        
        internal void SetvDescIncond(string vDescIncond) {
            TNFeInfNFeDetImpostoISSQN ie = this;
            ie.fvDescIncond = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDescIncond));
        }
        
        internal void SetvDescCond(string vDescCond) {
            TNFeInfNFeDetImpostoISSQN ie = this;
            ie.fvDescCond = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDescCond));
        }
        
        internal void SetvISSRet(string vISSRet) {
            TNFeInfNFeDetImpostoISSQN ie = this;
            ie.fvISSRet = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vISSRet));
        }
        
        internal void SetindISS(string indISS) {
            TNFeInfNFeDetImpostoISSQN ie = this;
            ie.findISS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indISS);
        }
        
        internal void SetcServico(string cServico) {
            TNFeInfNFeDetImpostoISSQN ie = this;
            ie.fcServico = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cServico));
        }
        
        internal void SetcMun(string cMun) {
            TNFeInfNFeDetImpostoISSQN ie = this;
            ie.fcMun = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cMun));
        }
        
        internal void SetcPais(string cPais) {
            TNFeInfNFeDetImpostoISSQN ie = this;
            ie.fcPais = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cPais));
        }
        
        internal void SetnProcesso(string nProcesso) {
            TNFeInfNFeDetImpostoISSQN ie = this;
            ie.fnProcesso = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nProcesso));
        }
        
        internal void SetindIncentivo(string indIncentivo) {
            TNFeInfNFeDetImpostoISSQN ie = this;
            ie.findIncentivo = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indIncentivo);
        }
        
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public string vBC {
            get {
				string b;
				b = this.fvBC;
				return b;
            }
            set {
                this.SetvBC(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public string vAliq {
            get {
				string b;
				b = this.fvAliq;
				return b;
            }
            set {
                this.SetvAliq(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public string vISSQN {
            get {
				string b;
				b = this.fvISSQN;
				return b;
            }
            set {
                this.SetvISSQN(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string cMunFG {
            get {
				string b;
				b = this.fcMunFG;
				return b;
            }
            set {
                this.SetcMunFG(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public string cListServ {
            get {
				string b;
				b = this.fcListServ;
				return b;
            }
            set {
                this.SetcListServ(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public string vDeducao {
            get {
				string b;
				b = this.fvDeducao;
				return b;
            }
            set {
                this.SetvDeducao(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public string vOutro {
            get {
				string b;
				b = this.fvOutro;
				return b;
            }
            set {
                this.SetvOutro(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public string vDescIncond {
            get {
				string b;
				b = this.fvDescIncond;
				return b;
            }
            set {
                this.SetvDescIncond(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public string vDescCond {
            get {
				string b;
				b = this.fvDescCond;
				return b;
            }
            set {
                this.SetvDescCond(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public string vISSRet {
            get {
				string b;
				b = this.fvISSRet;
				return b;
            }
            set {
                this.SetvISSRet(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public string indISS {
            get {
				string b;
				b = this.findISS;
				return b;
            }
            set {
                this.SetindISS(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public string cServico {
            get {
				string b;
				b = this.fcServico;
				return b;
            }
            set {
                this.SetcServico(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public string cMun {
            get {
				string b;
				b = this.fcMun;
				return b;
            }
            set {
                this.SetcMun(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public string cPais {
            get {
				string b;
				b = this.fcPais;
				return b;
            }
            set {
                this.SetcPais(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool cPaisSpecified {
            get {
				bool b;
				b = this.fcPaisSpecified;
				return b;
            }
            set {
                this.fcPaisSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public string nProcesso {
            get {
				string b;
				b = this.fnProcesso;
				return b;
            }
            set {
                this.SetnProcesso(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.Browsable(false)]
        public string indIncentivo {
            get {
				string b;
				b = this.findIncentivo;
				return b;
            }
            set {
                this.SetindIncentivo(value);
            }
        }
        #pragma warning restore
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
    }
}
