/*
 * Sends a batch for authorization: the request node is posted as the bare SOAP 1.2 body, and the
 * reply node is handed back to the caller as it arrives. No state is kept between calls.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace Connect.WebServices
{
    /// <summary>
    /// Sends a batch of invoices (enviNFe, answered by retEnviNFe).
    /// </summary>
    [WebServiceBinding(Name = "NFeAutorizacao4Soap12", Namespace = Ns)]
    public class NFeAutorizacao4 : SefazSoapClient
    {
        public const string Ns = "http://www.portalfiscal.inf.br/nfe/wsdl/NFeAutorizacao4";

        public NFeAutorizacao4(string url) : base(url) { }

        /// <summary>
        /// With Bare style, the argument itself becomes the body element nfeDadosMsg in Ns, and the
        /// reply element nfeResultMsg becomes the return value.
        /// </summary>
        [SoapDocumentMethod(Ns + "/nfeAutorizacaoLote", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("nfeResultMsg", Namespace = Ns)]
        public XmlNode nfeAutorizacaoLote([XmlElement(Namespace = Ns)] XmlNode nfeDadosMsg)
        {
            // The name passed to Invoke must equal the method name, because the SOAP attributes
            // are found through it; a SOAP fault is thrown as a SoapException.
            return (XmlNode)Invoke("nfeAutorizacaoLote", new object[] { nfeDadosMsg })[0];
        }
    }
}
