using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using Elrevia.Delphi;

namespace untClasseRetConsReciNFe
{
    [GeneratedCode("xsd", "2.0.50727.42")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseRetConsReciNFe")]
    public class TProtNFeInfProt
    {
        internal string ftpAmb;
        internal string fverAplic;
        internal string fchNFe;
        internal DateTime fdhRecbto;
        internal string fnProt;
        internal byte[] fdigVal;
        internal string fcStat;
        internal string fxMotivo;
        internal string fcMsg;
        internal string fxMsg;
        internal string fid;

        [Browsable(false)]
        public string tpAmb
        {
            get
            {
                return ftpAmb;
            }
            set
            {
                ftpAmb = value;
            }
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string verAplic
        {
            get
            {
                return fverAplic;
            }
            set
            {
                fverAplic = value;
            }
        }

        [Browsable(false)]
        [XmlElement(DataType = "token")]
        public string chNFe
        {
            get
            {
                return fchNFe;
            }
            set
            {
                fchNFe = value;
            }
        }

        [Browsable(false)]
        public DateTime dhRecbto
        {
            get
            {
                return fdhRecbto;
            }
            set
            {
                fdhRecbto = value;
            }
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string nProt
        {
            get
            {
                return fnProt;
            }
            set
            {
                fnProt = value;
            }
        }

        [Browsable(false)]
        [XmlElement(DataType = "base64Binary")]
        public byte[] digVal
        {
            get
            {
                return fdigVal;
            }
            set
            {
                fdigVal = value;
            }
        }

        [Browsable(false)]
        [XmlElement(DataType = "token")]
        public string cStat
        {
            get
            {
                return fcStat;
            }
            set
            {
                fcStat = value;
            }
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string xMotivo
        {
            get
            {
                return fxMotivo;
            }
            set
            {
                fxMotivo = value;
            }
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string cMsg
        {
            get
            {
                return fcMsg;
            }
            set
            {
                fcMsg = value;
            }
        }

        [XmlElement(DataType = "token")]
        [Browsable(false)]
        public string xMsg
        {
            get
            {
                return fxMsg;
            }
            set
            {
                fxMsg = value;
            }
        }

        [Browsable(false)]
        [XmlAttribute(DataType = "ID")]
        public string Id
        {
            get
            {
                return fid;
            }
            set
            {
                fid = value;
            }
        }
    }
}
