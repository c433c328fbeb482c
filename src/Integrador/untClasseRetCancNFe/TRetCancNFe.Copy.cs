namespace untClasseRetCancNFe {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.Xml.Serialization.XmlRootAttribute("retCancNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    public class TRetCancNFe : untClasseBase.TRetObjetoBase {

        internal TRetCancNFeInfCanc finfCanc;

        internal untClasseAssinaturaDigital.SignatureType fsignature;

        internal string fversao;
        
        [System.ComponentModel.Browsable(false)]
        public TRetCancNFeInfCanc infCanc
        {
            get
            {
                return this.finfCanc;
            }
            set
            {
                this.finfCanc = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#"), System.ComponentModel.Browsable(false)]
        public untClasseAssinaturaDigital.SignatureType Signature
        {
            get
            {
                return this.fsignature;
            }
            set
            {
                this.fsignature = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="token"), System.ComponentModel.Browsable(false)]
        public string versao
        {
            get
            {
                return this.fversao;
            }
            set
            {
                this.fversao = value;
            }
        }
    }
}
