using System;
using System.Xml.Serialization;
using System.ComponentModel;

using untClasseBase;
using untClasseAssinaturaDigital;
using Elrevia.Delphi;
namespace untClasseRetCancNFe {
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    [Elrevia.Delphi.TUnitName("untClasseRetCancNFe")]
    [XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [XmlRootAttribute("retCancNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    
    public class TRetCancNFe : TRetObjetoBase
        {
        internal TRetCancNFeInfCanc finfCanc;

        internal SignatureType fsignature;

        internal string fversao;

        [Browsable(false)]
        public TRetCancNFeInfCanc infCanc
        {
            get 
            {
                TRetCancNFeInfCanc result = this.finfCanc;
                return result;
            }
            set 
            {
                this.finfCanc = value;
            }
        }

        [Browsable(false)]
        [XmlElementAttribute(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature
        {
            get 
            {
                SignatureType result = this.fsignature;
                return result;
            }
            set 
            {
                this.fsignature = value;
            }
        }

        [Browsable(false)]
        [XmlAttributeAttribute(DataType = "token")]
        public string versao
        {
            get 
            {
                string result = this.fversao;
                return result;
            }
            set 
            {
                this.fversao = value;
            }
        }
    }
}
