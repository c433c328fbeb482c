namespace untClasseEnviNFe {
    using Elrevia.Delphi;
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using untClasseBase;
    using untClasseEnviNFe.Units;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [TUnitNameAttribute("untClasseEnviNFe")]
    [System.Serializable()]
    public class TNFeInfNFeAutXML {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string))]
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string item {
            get {
                return this.fitem;
            }
            set {
                this.fitem = value;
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
    }
}
