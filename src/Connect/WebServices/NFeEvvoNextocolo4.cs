/*
 * Queries one invoice: the request node is posted as the bare SOAP 1.2 body to the address the
 * base class worked out, and the reply node is returned. The namespace constant below is the one
 * the service declares.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace Connect.WebServices
{
    /// <summary>
    /// Query of one invoice by its access key (consSitNFe, answered by retConsSitNFe).
    /// </summary>
    [WebServiceBinding(Name = "NFeEvvoNextocolo4Soap12", Namespace = Ns)]
    public class NFeEvvoNextocolo4 : SefazSoapClient
    {
        public const string Ns = "http://www.portalfiscal.inf.br/nfe/wsdl/NFeConsultaProtocolo4";

        public NFeEvvoNextocolo4(string url) : base(url) { }

        /// <summary>
        /// The SOAPAction is Ns plus "/nfeConsultaNF", and both the request and reply elements sit
        /// in that same namespace.
        /// </summary>
        [SoapDocumentMethod(Ns + "/nfeConsultaNF", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("nfeResultMsg", Namespace = Ns)]
        public XmlNode nfeConsultaNF([XmlElement(Namespace = Ns)] XmlNode nfeDadosMsg)
        {
            // Invoke finds this method's SOAP metadata by its name, so the string must stay equal
            // to the method name; element 0 holds the reply node.
            return (XmlNode)Invoke("nfeConsultaNF", new object[] { nfeDadosMsg })[0];
        }
    }
}
