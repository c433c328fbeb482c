using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Elrevia.Delphi;
using untClasseBase;
using untClasseRetConsReciNFe;
using untClasseRetCancNFe;
using untClasseProcEvento;

namespace untClasseRetConsSitNFe {
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    [Elrevia.Delphi.TUnitName("untClasseRetConsSitNFe")]
    [XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [XmlRootAttribute("retConsSitNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TRetConsSitNFe : TRetObjetoBase
    {
        internal string fversao;

        internal string ftpAmb;

        internal string fverAplic;

        internal string fcStat;

        internal string fxMotivo;

        internal string fcUF;

        internal string fchNFe;

        internal TProtNFe fprotNFe;

        internal TRetCancNFe fretCancNFe;

        internal TProcEvento[] fprocEventoNFe;

        [XmlAttributeAttribute(DataType = "token")]
        [Browsable(false)]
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

        [Browsable(false)]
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

        [XmlElementAttribute(DataType = "token")]
        [Browsable(false)]
        public string verAplic
        {
            get
            {
                string result = this.fverAplic;
                return result;
            }
            set
            {
                this.fverAplic = value;
            }
        }

        [Browsable(false)]
        [XmlElementAttribute(DataType = "token")]
        public string cStat
        {
            get
            {
                string result = this.fcStat;
                return result;
            }
            set
            {
                this.fcStat = value;
            }
        }

        [XmlElementAttribute(DataType = "token")]
        [Browsable(false)]
        public string xMotivo
        {
            get
            {
                string result = this.fxMotivo;
                return result;
            }
            set
            {
                this.fxMotivo = value;
            }
        }

        [Browsable(false)]
        public string cUF
        {
            get
            {
                string result = this.fcUF;
                return result;
            }
            set
            {
                this.fcUF = value;
            }
        }

        [XmlElementAttribute(DataType = "token")]
        [Browsable(false)]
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

        [XmlElementAttribute("protNFe")]
        [Browsable(false)]
        public TProtNFe protNFe
        {
            get
            {
                TProtNFe result = this.fprotNFe;
                return result;
            }
            set
            {
                this.fprotNFe = value;
            }
        }

        [XmlElementAttribute("retCancNFe")]
        [Browsable(false)]
        public TRetCancNFe retCancNFe
        {
            get
            {
                TRetCancNFe result = this.fretCancNFe;
                return result;
            }
            set
            {
                this.fretCancNFe = value;
            }
        }

        [Browsable(false)]
        [XmlElementAttribute("procEventoNFe")]
        public TProcEvento[] procEventoNFe
        {
            get
            {
                TProcEvento[] result = this.fprocEventoNFe;
                return result;
            }
            set
            {
                this.fprocEventoNFe = value;
            }
        }
    }
}
