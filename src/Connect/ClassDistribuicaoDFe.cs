/*
 * Sends a query XML read from a file to a distribution web service and writes the service's reply
 * XML to another file. The request goes over TLS 1.2 with Program.Certificado as the client
 * certificate. Enviar loads the request and hands it to EnviaAN, and it saves a reply only when
 * one comes back. EnviaAN picks the ANPRO or ANHOM proxy from the first character of
 * Program.Config.Ambiente.
 */
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using MimeKit;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Gmail.v1;
using MailKit.Net.Smtp;
using MailKit;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Auth.OAuth2.Flows;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Oauth2.v2;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using System.Windows.Forms;

namespace Connect
{
    class ClassDistribuicaoDFe
    {
        /// <summary>
        /// Returns false only when the service returns null. An unreadable request path, malformed
        /// XML or a failed call throws instead of returning false.
        /// </summary>
        public bool Enviar(string tipoemissao, string remessa, string retorno)
        {
            XmlDocument xmlremessa = new XmlDocument();
            XmlNode xmlretorno = null;

            xmlremessa.Load(remessa);

            xmlretorno = EnviaAN(xmlremessa);

            if (xmlretorno != null)
            {
                XmlDocument arq = new XmlDocument();
                arq.InsertBefore(arq.CreateXmlDeclaration("1.0", "utf-8", null), arq.DocumentElement);
                // ROOT is never attached to arq; it only holds the imported reply. Appending its
                // first child moves that node out, so the saved file's root element is the reply
                // itself, after the utf-8 declaration.
                XmlElement pRoot = arq.CreateElement("ROOT");
                pRoot.AppendChild(arq.ImportNode(xmlretorno, true));
                arq.AppendChild(pRoot.ChildNodes.Item(0));
                arq.Save(retorno);

                return true;
            }
            else
                return false;

        }

        public XmlNode EnviaAN(XmlDocument xmlremessa)
        {
            // A first character of "1" selects the ANPRO proxy and any other the ANHOM one. An
            // empty Ambiente makes Substring throw before any request is sent.
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                // ServicePointManager is process-wide, so this protocol choice also applies to
                // later connections made anywhere in the program.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                Connect.ANPRODistribuicaoDFe.NFeDistribuicaoDFe objws = new Connect.ANPRODistribuicaoDFe.NFeDistribuicaoDFe();
                objws.ClientCertificates.Add(Program.Certificado);

                return objws.nfeDistDFeInteresse(xmlremessa);
            }
            else
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                Connect.ANHOMDistribuicaoDFe.NFeDistribuicaoDFe objws = new Connect.ANHOMDistribuicaoDFe.NFeDistribuicaoDFe();
                objws.ClientCertificates.Add(Program.Certificado);

                return objws.nfeDistDFeInteresse(xmlremessa);
            }
        }
    }
}
