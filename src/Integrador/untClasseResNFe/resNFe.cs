/*
 * Holds one resNFe record for reading and writing as XML in the namespace given on the class, and
 * each public property only reads or writes its internal backing field. The XmlSerializer maps
 * each property to a child element of the same name, except for two: versao becomes an attribute
 * of the root, and Item takes its element name from ItemElementName. Dates, amounts and codes stay
 * as the raw text of the XML and are not parsed or checked here. The fields are internal, so code
 * in the same assembly can read or set values without going through the properties.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace untClasseResNFe
{
    using Elrevia.Delphi;

    /// <summary>
    /// XmlRoot lets this class be the top-level element of a serialized document, named after the
    /// class. Browsable(false) on each property hides it from designer property grids.
    /// </summary>
    [Serializable, GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, TUnitName("untClasseResNFe"), DesignerCategory("code"), XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), XmlRoot(Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    public class resNFe : untClasseBase.TObjetoBase
    {
        /// <summary>
        /// Until set, every string field is null and the byte array is null as well.
        /// </summary>
        internal string fchNFe;
        internal string fitem;
        /// <summary>
        /// Must be kept in step with fitem, because it decides which element name Item is written
        /// under.
        /// </summary>
        internal untClasseBase.TipoDocumento fitemElementName;
        internal string fxNome;
        internal string fie;
        internal string fdhEmi;
        internal string ftpNF;
        internal string fvNF;
        internal byte[] fdigVal;
        internal string fdhRecbto;
        internal string fnProt;
        internal string fcSitNFe;
        internal string fversao;

        /// <summary>
        /// Propriedade chNFe
        /// </summary>
        [Browsable(false)]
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

        /// <summary>
        /// Propriedade Item
        /// </summary>
        [XmlChoiceIdentifier("ItemElementName"), Browsable(false), XmlElement("CNPJ", typeof(string)), XmlElement("CPF", typeof(string))]
        public string Item
        {
            // On writing, this value goes out as a CNPJ or a CPF element, chosen by
            // ItemElementName. On reading, the serializer fills both this property and
            // ItemElementName from whichever of the two elements it finds.
            get
            {
                return this.fitem;
            }
            set
            {
                this.fitem = value;
            }
        }

        /// <summary>
        /// Propriedade ItemElementName
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public untClasseBase.TipoDocumento ItemElementName
        {
            // XmlIgnore keeps this value out of the XML. It only records the choice for Item, so
            // setting Item without also setting this property writes the element under whatever
            // name the current value maps to.
            get
            {
                return this.fitemElementName;
            }
            set
            {
                this.fitemElementName = value;
            }
        }

        /// <summary>
        /// Propriedade xNome
        /// </summary>
        [Browsable(false)]
        public string xNome
        {
            get
            {
                return this.fxNome;
            }
            set
            {
                this.fxNome = value;
            }
        }

        /// <summary>
        /// Propriedade IE
        /// </summary>
        [Browsable(false)]
        public string IE
        {
            get
            {
                return this.fie;
            }
            set
            {
                this.fie = value;
            }
        }

        /// <summary>
        /// Propriedade dhEmi
        /// </summary>
        [Browsable(false)]
        public string dhEmi
        {
            get
            {
                // Kept as the literal text from the XML, so any conversion of the date format is
                // left to callers.
                return this.fdhEmi;
            }
            set
            {
                this.fdhEmi = value;
            }
        }

        /// <summary>
        /// Propriedade tpNF
        /// </summary>
        [Browsable(false)]
        public string tpNF
        {
            get
            {
                return this.ftpNF;
            }
            set
            {
                this.ftpNF = value;
            }
        }

        /// <summary>
        /// Propriedade vNF
        /// </summary>
        [Browsable(false)]
        public string vNF
        {
            get
            {
                return this.fvNF;
            }
            set
            {
                this.fvNF = value;
            }
        }

        /// <summary>
        /// Propriedade digVal
        /// </summary>
        [XmlElement(DataType="base64Binary"), Browsable(false)]
        public byte[] digVal
        {
            // The serializer base64-decodes the element text into these bytes and encodes them
            // again on output. A null array leaves the element out.
            get
            {
                return this.fdigVal;
            }
            set
            {
                this.fdigVal = value;
            }
        }

        /// <summary>
        /// Propriedade dhRecbto
        /// </summary>
        [Browsable(false)]
        public string dhRecbto
        {
            get
            {
                return this.fdhRecbto;
            }
            set
            {
                this.fdhRecbto = value;
            }
        }

        /// <summary>
        /// Propriedade nProt
        /// </summary>
        [Browsable(false)]
        public string nProt
        {
            get
            {
                return this.fnProt;
            }
            set
            {
                this.fnProt = value;
            }
        }

        /// <summary>
        /// Propriedade cSitNFe
        /// </summary>
        [Browsable(false)]
        public string cSitNFe
        {
            get
            {
                return this.fcSitNFe;
            }
            set
            {
                this.fcSitNFe = value;
            }
        }

        /// <summary>
        /// Propriedade versao
        /// </summary>
        [Browsable(false), XmlAttribute]
        public string versao
        {
            // Written as the versao attribute of the root element, not as a child element.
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
