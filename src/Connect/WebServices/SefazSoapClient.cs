using System;
using System.Web.Services.Protocols;

namespace Connect.WebServices
{
    /// <summary>
    /// Base of every SEFAZ web-service client: SOAP 1.2 over HTTPS with the client certificate the
    /// caller adds. The address is the setting of the client's namespace; when the setting
    /// EnderecoSefaz holds an address (Connect.exe.config), every call goes to it instead, with
    /// the service's own host and path as the path (http://127.0.0.1:8090/nfe.fazenda.sp.gov.br/ws/...).
    /// </summary>
    public abstract class SefazSoapClient : SoapHttpClientProtocol
    {
        protected SefazSoapClient(string url)
        {
            SoapVersion = SoapProtocolVersion.Soap12;
            Url = Endereco(url);
        }

        internal static string Endereco(string url)
        {
            string host = Properties.Settings.Default.EnderecoSefaz;
            if (string.IsNullOrEmpty(host))
                return url;
            Uri uri = new Uri(url);
            return host.TrimEnd('/') + "/" + uri.Host + uri.PathAndQuery;
        }
    }
}
