/*
 * Models the retDistDFeInt response as three nested XML-serializable classes. The root holds the
 * status fields, the ultNSU and maxNSU values and a versao attribute, and it points to a
 * loteDistDFeInt batch that contains an array of docZip entries. Deserializing a document into
 * retDistDFeInt fills the whole tree in one pass, and each docZip then gives its NSU and schema
 * attributes along with its base64 text decoded into bytes. Every property only reads or writes an
 * internal backing field, so nothing is validated and elements that are absent leave nulls.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace untClasseRetdistDFeInt
{
    using Elrevia.Delphi;

    /// <summary>
    /// Derives from untClasseBase.TRetObjetoBase. XmlRoot makes this class the top-level element
    /// when a response document is read or written, and only this class of the three carries it.
    /// </summary>
    [Serializable, GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, TUnitName("untClasseRetdistDFeInt"), DesignerCategory("code"), XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), XmlRoot(Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    public class retDistDFeInt : untClasseBase.TRetObjetoBase
    {
        internal string ftpAmb;
        internal string fverAplic;
        internal string fcStat;
        internal string fxMotivo;
        internal string fdhResp;
        internal string fultNSU;
        internal string fmaxNSU;
        /// <summary>
        /// Null when the response has no loteDistDFeInt element, so callers must check it before
        /// reaching docZip.
        /// </summary>
        internal retDistDFeIntLoteDistDFeInt floteDistDFeInt;
        internal string fversao;

        /// <summary>
        /// Propriedade tpAmb
        /// </summary>
        [Browsable(false)]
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

        /// <summary>
        /// Propriedade verAplic
        /// </summary>
        [Browsable(false)]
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

        /// <summary>
        /// Propriedade cStat
        /// </summary>
        [Browsable(false)]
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

        /// <summary>
        /// Propriedade xMotivo
        /// </summary>
        [Browsable(false)]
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

        /// <summary>
        /// Propriedade dhResp
        /// </summary>
        [Browsable(false)]
        public string dhResp
        {
            get
            {
                return this.fdhResp;
            }
            set
            {
                this.fdhResp = value;
            }
        }

        /// <summary>
        /// Propriedade ultNSU
        /// </summary>
        [Browsable(false), XmlElement(DataType="token")]
        public string ultNSU
        {
            // Kept as token text instead of a number, so comparing or stepping NSU values needs
            // explicit parsing by the caller, and the same applies to maxNSU.
            get
            {
                return this.fultNSU;
            }
            set
            {
                this.fultNSU = value;
            }
        }

        /// <summary>
        /// Propriedade maxNSU
        /// </summary>
        [Browsable(false), XmlElement(DataType="token")]
        public string maxNSU
        {
            get
            {
                return this.fmaxNSU;
            }
            set
            {
                this.fmaxNSU = value;
            }
        }

        /// <summary>
        /// Propriedade loteDistDFeInt
        /// </summary>
        [Browsable(false)]
        public retDistDFeIntLoteDistDFeInt loteDistDFeInt
        {
            get
            {
                return this.floteDistDFeInt;
            }
            set
            {
                this.floteDistDFeInt = value;
            }
        }

        /// <summary>
        /// Propriedade versao
        /// </summary>
        [Browsable(false), XmlAttribute]
        public string versao
        {
            // Serialized as an attribute of the root element.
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

    /// <summary>
    /// Has no XmlRoot, so this type is only read or written as the loteDistDFeInt child of
    /// retDistDFeInt.
    /// </summary>
    [Serializable, GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), TUnitName("untClasseRetdistDFeInt"), DesignerCategory("code")]
    public class retDistDFeIntLoteDistDFeInt
    {
        internal retDistDFeIntLoteDistDFeIntDocZip[] fdocZip;

        /// <summary>
        /// Propriedade docZip
        /// </summary>
        [XmlElement("docZip"), Browsable(false)]
        public retDistDFeIntLoteDistDFeIntDocZip[] docZip
        {
            // XmlElement on the array makes each entry a docZip element placed directly inside
            // loteDistDFeInt, with no wrapper element. The entries keep document order, and the
            // array may be null when there are none, so check it before iterating.
            get
            {
                return this.fdocZip;
            }
            set
            {
                this.fdocZip = value;
            }
        }
    }

    /// <summary>
    /// Each entry pairs the NSU and schema attributes with the text content of the same element.
    /// </summary>
    [Serializable, TUnitName("untClasseRetdistDFeInt"), DesignerCategory("code"), GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class retDistDFeIntLoteDistDFeIntDocZip
    {
        internal string fnSU;
        internal string fschema;
        internal byte[] fvalue;

        /// <summary>
        /// Propriedade NSU
        /// </summary>
        [XmlAttribute(DataType="token"), Browsable(false)]
        public string NSU
        {
            // NSU of this entry as token text, read from an attribute of docZip rather than from a
            // child element.
            get
            {
                return this.fnSU;
            }
            set
            {
                this.fnSU = value;
            }
        }

        /// <summary>
        /// Propriedade schema
        /// </summary>
        [XmlAttribute, Browsable(false)]
        public string schema
        {
            // The raw text of the schema attribute, passed through without any check here.
            get
            {
                return this.fschema;
            }
            set
            {
                this.fschema = value;
            }
        }

        /// <summary>
        /// Propriedade Value
        /// </summary>
        [Browsable(false), XmlText(DataType="base64Binary")]
        public byte[] Value
        {
            // XmlText with base64Binary means the whole text of the element is base64-decoded into
            // this array on reading and encoded again on writing. The bytes are returned exactly
            // as stored, with no further decoding here.
            get
            {
                return this.fvalue;
            }
            set
            {
                this.fvalue = value;
            }
        }
    }
}
