/*
 * Every value is a string, so the XmlSerializer writes each one exactly as assigned, with no
 * number or date formatting. With no attributes, each property becomes an element named after it,
 * in declaration order. A property left null is not written.
 */
using System.Xml.Serialization;

namespace untClasseEnviNFe
{
    /// <summary>
    /// ICMS70: taxed with a reduced base and with ICMS due by tax substitution (group ICMS70 of the NF-e).
    /// </summary>
    [System.Serializable]
    [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetImpostoICMSICMS70
    {
        public string orig { get; set; }

        public string CST { get; set; }

        public string modBC { get; set; }

        public string pRedBC { get; set; }

        public string vBC { get; set; }

        public string pICMS { get; set; }

        public string vICMS { get; set; }

        public string vBCFCP { get; set; }

        public string pFCP { get; set; }

        public string vFCP { get; set; }

        public string modBCST { get; set; }

        public string pMVAST { get; set; }

        public string pRedBCST { get; set; }

        public string vBCST { get; set; }

        public string pICMSST { get; set; }

        public string vICMSST { get; set; }

        public string vBCFCPST { get; set; }

        public string pFCPST { get; set; }

        public string vFCPST { get; set; }

        public string vICMSDeson { get; set; }

        public string motDesICMS { get; set; }

        public string vICMSSTDeson { get; set; }

        public string motDesICMSST { get; set; }

        public string indDeduzDeson { get; set; }

        /// <summary>
        /// The XmlSerializer writes indDeduzDeson only when this returns true, which happens
        /// whenever it is non-null. The empty setter ignores values set during deserialization, and
        /// XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [XmlIgnore()]
        public bool indDeduzDesonSpecified { get { return indDeduzDeson != null; } set { } }
    }
}
