namespace untClasseConsSitNFe {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.Xml.Serialization.XmlRootAttribute("consSitNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    public class TConsSitNFe : untClasseBase.TObjetoBase {

        internal string ftpAmb;

        internal string fxServ;

        internal string fchNFe;

        internal string fversao;
        
        [System.ComponentModel.Browsable(false)]
        public string tpAmb
        {
            get
            {
                return this.ftpAmb;
            }
            set
            {
                this.ftpAmb = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token"), System.ComponentModel.Browsable(false)]
        public string xServ
        {
            get
            {
                return this.fxServ;
            }
            set
            {
                this.fxServ = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token"), System.ComponentModel.Browsable(false)]
        public string chNFe
        {
            get
            {
                return this.fchNFe;
            }
            set
            {
                this.fchNFe = value;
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
