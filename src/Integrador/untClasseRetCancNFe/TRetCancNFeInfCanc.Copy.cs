namespace untClasseRetCancNFe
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
    
    // Este código-fonte foi gerado automaticamente por xsd, Version=2.0.50727.42.
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseRetCancNFe")]
    public class TRetCancNFeInfCanc
    {
        
        internal string ftpAmb;
        
        internal string fverAplic;
        
        internal string fcStat;
        
        internal string fxMotivo;
        
        internal string fcUF;
        
        internal string fchNFe;
        
        internal System.DateTime fdhRecbto;
        
        internal bool fdhRecbtoSpecified;
        
        internal string fnProt;
        
        internal string fid;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string verAplic {
            get {
                return this.fverAplic;
            }
            set {
                this.fverAplic = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string cStat {
            get {
                return this.fcStat;
            }
            set {
                this.fcStat = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string xMotivo {
            get {
                return this.fxMotivo;
            }
            set {
                this.fxMotivo = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string cUF {
            get {
                return this.fcUF;
            }
            set {
                this.fcUF = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string chNFe {
            get {
                return this.fchNFe;
            }
            set {
                this.fchNFe = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public System.DateTime dhRecbto {
            get {
                return this.fdhRecbto;
            }
            set {
                this.fdhRecbto = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dhRecbtoSpecified {
            get {
                return this.fdhRecbtoSpecified;
            }
            set {
                this.fdhRecbtoSpecified = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string nProt {
            get {
                return this.fnProt;
            }
            set {
                this.fnProt = value;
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
