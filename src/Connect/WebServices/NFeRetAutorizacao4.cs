/*
 * Asks for a batch's result by its receipt number: the request node is posted as the bare SOAP 1.2
 * body, and the reply node is returned. No state is kept between calls.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace Connect.WebServices
{
    /// <summary>
    /// Result of a batch by its receipt number (consReciNFe, answered by retConsReciNFe).
    /// </summary>
    [WebServiceBinding(Name = "NFeRetAutorizacao4Soap12", Namespace = Ns)]
    public class NFeRetAutorizacao4 : SefazSoapClient
    {
        public const string Ns = "http://www.portalfiscal.inf.br/nfe/wsdl/NFeRetAutorizacao4";

        public NFeRetAutorizacao4(string url) : base(url) { }

        /// <summary>
        /// Bare style places the node directly in the body as nfeDadosMsg in Ns, and the SOAPAction
        /// is Ns plus "/nfeRetAutorizacaoLote".
        /// </summary>
        [SoapDocumentMethod(Ns + "/nfeRetAutorizacaoLote", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("nfeResultMsg", Namespace = Ns)]
        public XmlNode nfeRetAutorizacaoLote([XmlElement(Namespace = Ns)] XmlNode nfeDadosMsg)
        {
            // Invoke locates the SOAP attributes through this name, so renaming the method also
            // means changing the string; element 0 is the reply node.
            return (XmlNode)Invoke("nfeRetAutorizacaoLote", new object[] { nfeDadosMsg })[0];
        }
    }
}
