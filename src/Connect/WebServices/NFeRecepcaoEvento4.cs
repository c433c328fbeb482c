/*
 * Sends events to one of two operations that share the request and reply shape and differ only in
 * operation name and SOAPAction. The caller picks the method that matches the name the target
 * service publishes, and the base class supplies the address and SOAP 1.2.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace Connect.WebServices
{
    /// <summary>
    /// Sends events: cancel, correction letter, recipient events (envEvento, answered by retEnvEvento). The services name the operation in one of two ways.
    /// </summary>
    [WebServiceBinding(Name = "NFeRecepcaoEvento4Soap12", Namespace = Ns)]
    public class NFeRecepcaoEvento4 : SefazSoapClient
    {
        public const string Ns = "http://www.portalfiscal.inf.br/nfe/wsdl/NFeRecepcaoEvento4";

        public NFeRecepcaoEvento4(string url) : base(url) { }

        /// <summary>
        /// Its SOAPAction is Ns plus "/nfeRecepcaoEvento"; it is used with services that name the
        /// operation this way.
        /// </summary>
        [SoapDocumentMethod(Ns + "/nfeRecepcaoEvento", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("nfeResultMsg", Namespace = Ns)]
        public XmlNode nfeRecepcaoEvento([XmlElement(Namespace = Ns)] XmlNode nfeDadosMsg)
        {
            // The string must match this method's name, because Invoke reads the SOAP metadata of
            // the method it names.
            return (XmlNode)Invoke("nfeRecepcaoEvento", new object[] { nfeDadosMsg })[0];
        }

        /// <summary>
        /// This is the same exchange as nfeRecepcaoEvento, but its SOAPAction is Ns plus
        /// "/nfeRecepcaoEventoNF".
        /// </summary>
        [SoapDocumentMethod(Ns + "/nfeRecepcaoEventoNF", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("nfeResultMsg", Namespace = Ns)]
        public XmlNode nfeRecepcaoEventoNF([XmlElement(Namespace = Ns)] XmlNode nfeDadosMsg)
        {
            // Passing the other method's name here would send that method's SOAPAction instead.
            return (XmlNode)Invoke("nfeRecepcaoEventoNF", new object[] { nfeDadosMsg })[0];
        }
    }
}
