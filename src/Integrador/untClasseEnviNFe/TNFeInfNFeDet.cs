namespace untClasseEnviNFe {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System;

    
    [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class TNFeInfNFeDet {
        
        internal TNFeInfNFeDetProd fprod;

        internal TNFeInfNFeDetImposto fimposto;

        internal TNFeInfNFeDetImpostoDevol fimpostoDevol;

        internal string finfAdProd;

        internal TNFeInfNFeDetObsItem fobsItem;

        internal string fvItem;

        internal TNFeInfNFeDetDFeReferenciado fdFeReferenciado;

        internal string fnItem;

        internal void SetinfAdProd(string infAdProd) {
            finfAdProd = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(infAdProd));
        }
        
        internal void SetvItem(string vItem) {
            fvItem = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vItem));
        }
        
        internal void SetnItem(string nItem) {
            fnItem = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nItem);
        }
        
        [BrowsableAttribute(false)]
        public TNFeInfNFeDetProd prod {
            [DebuggerStepThroughAttribute()]
            get {
                return fprod;
            }
            [DebuggerStepThroughAttribute()]
            set {
                fprod = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public TNFeInfNFeDetImposto imposto {
            [DebuggerStepThroughAttribute()]
            get {
                return fimposto;
            }
            [DebuggerStepThroughAttribute()]
            set {
                fimposto = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public TNFeInfNFeDetImpostoDevol impostoDevol {
            [DebuggerStepThroughAttribute()]
            get {
                return fimpostoDevol;
            }
            [DebuggerStepThroughAttribute()]
            set {
                fimpostoDevol = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string infAdProd {
            [DebuggerStepThroughAttribute()]
            get {
                return finfAdProd;
            }
            [DebuggerStepThroughAttribute()]
            set {
                SetinfAdProd(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public TNFeInfNFeDetObsItem obsItem {
            [DebuggerStepThroughAttribute()]
            get {
                return fobsItem;
            }
            [DebuggerStepThroughAttribute()]
            set {
                fobsItem = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string vItem {
            [DebuggerStepThroughAttribute()]
            get {
                return fvItem;
            }
            [DebuggerStepThroughAttribute()]
            set {
                SetvItem(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public TNFeInfNFeDetDFeReferenciado DFeReferenciado {
            [DebuggerStepThroughAttribute()]
            get {
                return fdFeReferenciado;
            }
            [DebuggerStepThroughAttribute()]
            set {
                fdFeReferenciado = value;
            }
        }
        
        [XmlAttributeAttribute(DataType="token")]
        [BrowsableAttribute(false)]
        public string nItem {
            [DebuggerStepThroughAttribute()]
            get {
                return fnItem;
            }
            [DebuggerStepThroughAttribute()]
            set {
                SetnItem(value);
            }
        }
        
        public TNFeInfNFeDet() {
        }
    }
}
