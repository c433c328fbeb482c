using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace Connect.WebServices
{
    /// <summary>
    /// Documents of interest to the taxpayer (distDFeInt, answered by retDistDFeInt). Unlike the
    /// other services its operation wraps the message in nfeDistDFeInteresse.
    /// </summary>
    [WebServiceBinding(Name = "NFeDistribuicaoDFeSoap12", Namespace = Ns)]
    public class NFeDistribuicaoDFe : SefazSoapClient
    {
        public const string Ns = "http://www.portalfiscal.inf.br/nfe/wsdl/NFeDistribuicaoDFe";

        public NFeDistribuicaoDFe(string url) : base(url) { }

        [SoapDocumentMethod(Ns + "/nfeDistDFeInteresse", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlNode nfeDistDFeInteresse(XmlNode nfeDadosMsg)
        {
            return (XmlNode)Invoke("nfeDistDFeInteresse", new object[] { nfeDadosMsg })[0];
        }
    }
}
