namespace untClasseEnviNFe {
    using Elrevia.Delphi;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using untClasseBase;
    using untTrataStrings.Units;
    using untClasseEnviNFe.Units;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [TUnitNameAttribute("untClasseEnviNFe")]
    [System.Serializable()]
    public class TLocal {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string item {
            get {
                return this.fitem;
            }
            set {
                this.Setitem(value);
            }
        }

        internal string fitem;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public TipoDocumento ItemElementName {
            get {
                return this.fitemElementName;
            }
            set {
                this.fitemElementName = value;
            }
        }

        internal TipoDocumento fitemElementName;
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xNome {
            get {
                return this.fxNome;
            }
            set {
                this.SetxNome(value);
            }
        }

        internal string fxNome;
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xLgr {
            get {
                return this.fxLgr;
            }
            set {
                this.SetxLgr(value);
            }
        }

        internal string fxLgr;
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string nro {
            get {
                return this.fnro;
            }
            set {
                this.Setnro(value);
            }
        }

        internal string fnro;
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xCpl {
            get {
                return this.fxCpl;
            }
            set {
                this.SetxCpl(value);
            }
        }

        internal string fxCpl;
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xBairro {
            get {
                return this.fxBairro;
            }
            set {
                this.SetxBairro(value);
            }
        }

        internal string fxBairro;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string cMun {
            get {
                return this.fcMun;
            }
            set {
                this.SetcMun(value);
            }
        }

        internal string fcMun;
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xMun {
            get {
                return this.fxMun;
            }
            set {
                this.SetxMun(value);
            }
        }

        internal string fxMun;
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string UF {
            get {
                return this.fuf;
            }
            set {
                this.Setuf(value);
            }
        }

        internal string fuf;
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string CEP {
            get {
                return this.fcEP;
            }
            set {
                this.SetcEP(value);
            }
        }

        internal string fcEP;
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string cPais {
            get {
                return this.fcPais;
            }
            set {
                this.SetcPais(value);
            }
        }

        internal string fcPais;
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xPais {
            get {
                return this.fxPais;
            }
            set {
                this.SetxPais(value);
            }
        }

        internal string fxPais;
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string fone {
            get {
                return this.ffone;
            }
            set {
                this.Setfone(value);
            }
        }

        internal string ffone;
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string email {
            get {
                return this.femail;
            }
            set {
                this.Setemail(value);
            }
        }

        internal string femail;
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string IE {
            get {
                return this.fie;
            }
            set {
                this.Setie(value);
            }
        }

        internal string fie;
        
        internal void Setitem(string item) {
            this.fitem = untTrataStrings.VerificaCaracteres(item);
        }
        
        internal void SetxNome(string xNome) {
            this.fxNome = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(xNome));
        }
        
        internal void SetxLgr(string xLgr) {
            this.fxLgr = untTrataStrings.VerificaCaracteres(xLgr);
        }
        
        internal void Setnro(string nro) {
            this.fnro = untTrataStrings.VerificaCaracteres(nro);
        }
        
        internal void SetxCpl(string xCpl) {
            this.fxCpl = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(xCpl));
        }
        
        internal void SetxBairro(string xBairro) {
            this.fxBairro = untTrataStrings.VerificaCaracteres(xBairro);
        }
        
        internal void SetcMun(string cMun) {
            this.fcMun = untTrataStrings.VerificaCaracteres(cMun);
        }
        
        internal void SetxMun(string xMun) {
            this.fxMun = untTrataStrings.VerificaCaracteres(xMun);
        }
        
        internal void Setuf(string uf) {
            this.fuf = untTrataStrings.VerificaCaracteres(uf.ToUpper());
        }
        
        internal void SetcEP(string CEP) {
            this.fcEP = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(CEP));
        }
        
        internal void SetcPais(string cPais) {
            this.fcPais = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(cPais));
        }
        
        internal void SetxPais(string xPais) {
            this.fxPais = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(xPais));
        }
        
        internal void Setfone(string fone) {
            this.ffone = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(fone));
        }
        
        internal void Setemail(string email) {
            this.femail = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(email));
        }
        
        internal void Setie(string IE) {
            this.fie = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(IE));
        }
    }
}
