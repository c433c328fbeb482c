namespace untClasseEnvEvento
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Elrevia.Vcl;
    using Elrevia.Delphi;
    
    // Este código-fonte foi gerado automaticamente por xsd, Version=2.0.50727.3038.
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnvEvento")]
    public partial class TEvento : untClasseBase.TObjetoBase
    {
        
        internal TEventoInfEvento finfEvento;
        
        internal untClasseAssinaturaDigital.SignatureType fsignature;
        
        internal string fversao;
        
        [System.ComponentModel.Browsable(false)]
        public TEventoInfEvento infEvento {
            get {
                return this.finfEvento;
            }
            set {
                this.finfEvento = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
        public untClasseAssinaturaDigital.SignatureType Signature {
            get {
                return this.fsignature;
            }
            set {
                this.fsignature = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string versao {
            get {
                return this.fversao;
            }
            set {
                this.fversao = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnvEvento")]
    public partial class TEventoInfEvento
    {
        
        internal string fcOrgao;
        
        internal string ftpAmb;
        
        internal string fitem;
        
        internal untClasseBase.TipoDocumento fitemElementName;
        
        internal string fchNFe;
        
        internal string fdhEvento;
        
        internal string ftpEvento;
        
        internal string fnSeqEvento;
        
        internal string fverEvento;
        
        internal TEventoInfEventoDetEvento fdetEvento;
        
        internal string fid;
        
        [System.ComponentModel.Browsable(false)]
        public string cOrgao {
            get {
                return this.fcOrgao;
            }
            set {
                this.fcOrgao = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string tpAmb {
            get {
                return this.ftpAmb;
            }
            set {
                this.ftpAmb = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.fitem;
            }
            set {
                this.fitem = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public untClasseBase.TipoDocumento ItemElementName {
            get {
                return this.fitemElementName;
            }
            set {
                this.fitemElementName = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string chNFe {
            get {
                return this.fchNFe;
            }
            set {
                this.fchNFe = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string dhEvento {
            get {
                return this.fdhEvento;
            }
            set {
                this.fdhEvento = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string tpEvento {
            get {
                return this.ftpEvento;
            }
            set {
                this.ftpEvento = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string nSeqEvento {
            get {
                return this.fnSeqEvento;
            }
            set {
                this.fnSeqEvento = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string verEvento {
            get {
                return this.fverEvento;
            }
            set {
                this.fverEvento = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute("detEvento")]
        public TEventoInfEventoDetEvento detEvento {
            get {
                return this.fdetEvento;
            }
            set {
                this.fdetEvento = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string Id {
            get {
                return this.fid;
            }
            set {
                this.fid = value;
            }
        }
    }
}
