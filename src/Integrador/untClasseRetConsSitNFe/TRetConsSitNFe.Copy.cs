namespace untClasseRetConsSitNFe {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.Xml.Serialization.XmlRootAttribute("retConsSitNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    public class TRetConsSitNFe : untClasseBase.TRetObjetoBase {

        internal string fversao;

        internal string ftpAmb;

        internal string fverAplic;

        internal string fcStat;

        internal string fxMotivo;

        internal string fcUF;

        internal string fchNFe;

        internal untClasseRetConsReciNFe.TProtNFe fprotNFe;

        internal untClasseRetCancNFe.TRetCancNFe fretCancNFe;

        internal untClasseProcEvento.TProcEvento[] fprocEventoNFe;
        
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
        public string verAplic
        {
            get
            {
                return this.fverAplic;
            }
            set
            {
                this.fverAplic = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token"), System.ComponentModel.Browsable(false)]
        public string cStat
        {
            get
            {
                return this.fcStat;
            }
            set
            {
                this.fcStat = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token"), System.ComponentModel.Browsable(false)]
        public string xMotivo
        {
            get
            {
                return this.fxMotivo;
            }
            set
            {
                this.fxMotivo = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string cUF
        {
            get
            {
                return this.fcUF;
            }
            set
            {
                this.fcUF = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("protNFe"), System.ComponentModel.Browsable(false)]
        public untClasseRetConsReciNFe.TProtNFe protNFe
        {
            get
            {
                return this.fprotNFe;
            }
            set
            {
                this.fprotNFe = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("retCancNFe"), System.ComponentModel.Browsable(false)]
        public untClasseRetCancNFe.TRetCancNFe retCancNFe
        {
            get
            {
                return this.fretCancNFe;
            }
            set
            {
                this.fretCancNFe = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("procEventoNFe"), System.ComponentModel.Browsable(false)]
        public untClasseProcEvento.TProcEvento[] procEventoNFe
        {
            get
            {
                return this.fprocEventoNFe;
            }
            set
            {
                this.fprocEventoNFe = value;
            }
        }
    }
}
