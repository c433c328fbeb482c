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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [TUnitNameAttribute("untClasseEnviNFe")]
    [System.Serializable()]
    public class TNFeInfNFeDest {
        [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("idEstrangeiro", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string Item {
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
                this.SetitemElementName(value);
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
        public TEndereco enderDest {
            get {
                return this.fenderDest;
            }
            set {
                this.fenderDest = value;
            }
        }

        internal TEndereco fenderDest;
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string indIEDest {
            get {
                return this.findIEDest;
            }
            set {
                this.findIEDest = value;
            }
        }

        internal string findIEDest;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string ISUF {
            get {
                return this.fiSUF;
            }
            set {
                this.SetiSUF(value);
            }
        }

        internal string fiSUF;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string IM {
            get {
                return this.fim;
            }
            set {
                this.SetIM(value);
            }
        }

        internal string fim;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        
        internal void Setitem(string item) {
            this.fitem = untTrataStrings.VerificaCaracteres(item);
        }
        
        internal void SetitemElementName(TipoDocumento itemElementName) {
            this.fitemElementName = itemElementName;
        }
        
        internal void SetxNome(string xNome) {
            this.fxNome = untTrataStrings.VerificaCaracteres(xNome);
        }
        
        internal void Setie(string ie) {
            this.fie = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(ie));
        }
        
        internal void SetiSUF(string iSUF) {
            this.fiSUF = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(iSUF == null ? null : iSUF.ToUpper()));
        }
        
        internal void SetIM(string IM) {
            this.fim = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(IM == null ? null : IM.ToUpper()));
        }
        
        internal void Setemail(string email) {
            this.femail = untTrataStrings.VerificaNulo(email);
        }
    }
}
