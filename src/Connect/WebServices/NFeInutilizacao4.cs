/*
 * Voids a range of numbers: the request node goes out as the bare SOAP 1.2 body, and the reply
 * body node is returned unchanged. No state is kept between calls.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace Connect.WebServices
{
    /// <summary>
    /// Voids a range of invoice numbers (inutNFe, answered by retInutNFe).
    /// </summary>
    [WebServiceBinding(Name = "NFeInutilizacao4Soap12", Namespace = Ns)]
    public class NFeInutilizacao4 : SefazSoapClient
    {
        public const string Ns = "http://www.portalfiscal.inf.br/nfe/wsdl/NFeInutilizacao4";

        public NFeInutilizacao4(string url) : base(url) { }

        /// <summary>
        /// With Bare style, no wrapper element is added: the node becomes nfeDadosMsg in Ns, and
        /// the reply element nfeResultMsg is read back into the return value.
        /// </summary>
        [SoapDocumentMethod(Ns + "/nfeInutilizacaoNF", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("nfeResultMsg", Namespace = Ns)]
        public XmlNode nfeInutilizacaoNF([XmlElement(Namespace = Ns)] XmlNode nfeDadosMsg)
        {
            // The method name given to Invoke is how the SOAP attributes above are found; a fault
            // reply surfaces as a SoapException.
            return (XmlNode)Invoke("nfeInutilizacaoNF", new object[] { nfeDadosMsg })[0];
        }
    }
}
