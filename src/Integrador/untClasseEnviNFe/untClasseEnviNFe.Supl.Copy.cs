/*
 * Holds the qrCode and urlChave elements of a supplementary block in the portalfiscal nfe
 * namespace and makes XmlSerializer write the QR code text as CDATA. TqrCodeCDATA keeps the text
 * in Url, which the serializer skips, and exposes it through qrCodeCDATA, which converts to and
 * from one CDATA node.
 */
namespace untClasseEnviNFe
{
    using Elrevia.Delphi;
    using Elrevia.Vcl.Units;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;


    [Serializable, XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, DesignerCategory("code"), TUnitName("untClasseEnviNFe")]
    public class TNFeInfNFeSupl
    {
        internal TqrCodeCDATA fqrCode;
        internal string furlChave;

        [Browsable(false)]
        public TqrCodeCDATA qrCode
        {
            get
            {
                return this.fqrCode;
            }
            set
            {
                this.fqrCode = value;
            }
        }

        [Browsable(false)]
        public string urlChave
        {
            get
            {
                return this.furlChave;
            }
            set
            {
                this.furlChave = value;
            }
        }
    }

    [TUnitName("untClasseEnviNFe")]
    public class TqrCodeCDATA
    {
        internal string fUrl;
        internal XmlNode[] fqrCodeCDATA;

        /// <summary>
        /// Creates a new XmlDocument on each call just to build the node. For example, a Url of
        /// "abc" becomes one CDATA node written as &lt;![CDATA[abc]]&gt;, so an &amp; in the URL is
        /// not entity-escaped.
        /// </summary>
        internal XmlNode[] GetqrCode()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode[] node = new XmlNode[1];
            node[0] = doc.CreateCDataSection(this.Url);
            return node;
        }

        /// <summary>
        /// Null clears Url, and any length other than one shows a message box and leaves Url
        /// unchanged. Otherwise Url takes the first node's text, so &lt;![CDATA[abc]]&gt; reads
        /// back as "abc".
        /// </summary>
        internal void SetqrCode(XmlNode[] qrCode)
        {
            if (qrCode == null)
                this.Url = null;
            else if (qrCode.Length != 1)
                MessageBox.Show("Invalid array length " + SysUtils.IntToStr(qrCode.Length));
            else
                this.Url = qrCode[0].Value;
        }

        /// <summary>
        /// XmlIgnore keeps the plain string from being written a second time beside its CDATA form.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public string Url
        {
            get
            {
                return this.fUrl;
            }
            set
            {
                this.fUrl = value;
            }
        }

        /// <summary>
        /// XmlText makes these nodes the element's content. The getter builds a new array each
        /// time, so editing that array leaves Url unchanged.
        /// </summary>
        [Browsable(false), XmlText]
        public XmlNode[] qrCodeCDATA
        {
            get
            {
                return this.GetqrCode();
            }
            set
            {
                this.SetqrCode(value);
            }
        }
    }
}
