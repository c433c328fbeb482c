using System;
using System.Xml.Serialization;
using untClasseBase;
using Elrevia.Delphi;
namespace untClasseConsSitNFe
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [Elrevia.Delphi.TUnitName("untClasseConsSitNFe")]
    [XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [XmlRootAttribute("consSitNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public partial class TConsSitNFe : TObjetoBase
    {
        internal string ftpAmb;

        internal string fxServ;

        internal string fchNFe;

        internal string fversao;

        [System.ComponentModel.Browsable(false)]
        public string tpAmb
        {
            get
            {
                string result = this.ftpAmb;
                return result;
            }
            set
            {
                this.ftpAmb = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [XmlElementAttribute(DataType = "token")]
        public string xServ
        {
            get
            {
                string result = this.fxServ;
                return result;
            }
            set
            {
                this.fxServ = value;
            }
        }

        [XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.Browsable(false)]
        public string chNFe
        {
            get
            {
                string result = this.fchNFe;
                return result;
            }
            set
            {
                this.fchNFe = value;
            }
        }

        [XmlAttributeAttribute(DataType = "token")]
        [System.ComponentModel.Browsable(false)]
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
