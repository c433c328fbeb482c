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
    public class TIpi {
        
        internal string fcNPJProd;
        
        internal string fcSelo;
        
        internal string fqSelo;
        
        internal string fcEnq;
        
        internal object fitem;
        #pragma warning disable
        internal void SetcNPJProd(string cNPJProd) {
            TIpi ie = this;
            ie.fcNPJProd = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cNPJProd));
        }
        
        internal void SetcSelo(string cSelo) {
            TIpi ie = this;
            ie.fcSelo = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cSelo));
        }
        
        internal void SetqSelo(string qSelo) {
            TIpi ie = this;
            ie.fqSelo = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qSelo));
        }
        
        internal void SetcEnq(string cEnq) {
            TIpi ie = this;
            ie.fcEnq = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cEnq);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string CNPJProd {
            get {
				string b;
				b = this.fcNPJProd;
				return b;
            }
            set {
                this.SetcNPJProd(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string cSelo {
            get {
				string b;
				b = this.fcSelo;
				return b;
            }
            set {
                this.SetcSelo(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string qSelo {
            get {
				string b;
				b = this.fqSelo;
				return b;
            }
            set {
                this.SetqSelo(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.Browsable(false)]
        public string cEnq {
            get {
				string b;
				b = this.fcEnq;
				return b;
            }
            set {
                this.SetcEnq(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IPINT", typeof(TIpiIPINT))]
        [System.Xml.Serialization.XmlElementAttribute("IPITrib", typeof(TIpiIPITrib))]
        [System.ComponentModel.Browsable(false)]
        public object Item {
            get {
				object b;
				b = this.fitem;
				return b;
            }
            set {
                this.fitem = value;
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
