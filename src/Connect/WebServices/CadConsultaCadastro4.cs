/*
 * Sends a registration query: the caller's request node goes out unchanged as the SOAP 1.2 body to
 * the address the base class worked out, and the reply's body node comes back. Nothing is kept
 * between calls.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace Connect.WebServices
{
    /// <summary>
    /// Query of a taxpayer registration (ConsCad, answered by retConsCad).
    /// </summary>
    [WebServiceBinding(Name = "CadConsultaCadastro4Soap12", Namespace = Ns)]
    public class CadConsultaCadastro4 : SefazSoapClient
    {
        public const string Ns = "http://www.portalfiscal.inf.br/nfe/wsdl/CadConsultaCadastro4";

        public CadConsultaCadastro4(string url) : base(url) { }

        /// <summary>
        /// Because the style is Bare, the node travels as the body element nfeDadosMsg in Ns, and
        /// the SOAPAction is Ns plus "/consultaCadastro".
        /// </summary>
        [SoapDocumentMethod(Ns + "/consultaCadastro", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("nfeResultMsg", Namespace = Ns)]
        public XmlNode consultaCadastro([XmlElement(Namespace = Ns)] XmlNode nfeDadosMsg)
        {
            // Invoke looks up this method's SOAP metadata by the name it is given, so that string
            // must match the method name; element 0 is the nfeResultMsg node.
            return (XmlNode)Invoke("consultaCadastro", new object[] { nfeDadosMsg })[0];
        }
    }
}
