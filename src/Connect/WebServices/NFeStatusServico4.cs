/*
 * Asks for the service's status: the request node is sent as the bare SOAP 1.2 body to the address
 * the base class worked out, and the reply node is returned as it arrives.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace Connect.WebServices
{
    /// <summary>
    /// Service status (consStatServ, answered by retConsStatServ).
    /// </summary>
    [WebServiceBinding(Name = "NFeStatusServico4Soap12", Namespace = Ns)]
    public class NFeStatusServico4 : SefazSoapClient
    {
        public const string Ns = "http://www.portalfiscal.inf.br/nfe/wsdl/NFeStatusServico4";

        public NFeStatusServico4(string url) : base(url) { }

        /// <summary>
        /// The SOAPAction is Ns plus "/nfeStatusServicoNF", and the argument becomes the body
        /// element nfeDadosMsg in Ns.
        /// </summary>
        [SoapDocumentMethod(Ns + "/nfeStatusServicoNF", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("nfeResultMsg", Namespace = Ns)]
        public XmlNode nfeStatusServicoNF([XmlElement(Namespace = Ns)] XmlNode nfeDadosMsg)
        {
            // The string must equal the method name so that Invoke finds these attributes; a SOAP
            // fault is raised as a SoapException.
            return (XmlNode)Invoke("nfeStatusServicoNF", new object[] { nfeDadosMsg })[0];
        }
    }
}
