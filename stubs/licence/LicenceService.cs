// Stand-in for the licence service of Integrador NFe (the SOAP service "TAutenticador" at
// <server>/autenticador.asmx, namespace http://auth.lanbevia.com.br, that untRotinas.ValidarCliente
// asks through Autenticacao.TAutenticador). The real service cannot be had here. This stand-in
// listens on this machine only and refuses every client: each Valida* call answers "Inexistente".
// The program reaches it through its setting Autenticacao, a quoted list entry: "LO - 127.0.0.1:<port>/auth".
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Stubs.Licence
{
    public sealed class LicenceService : IDisposable
    {
        private const string Namespace = "http://auth.lanbevia.com.br";

        private readonly HttpListener listener = new HttpListener();

        /// <summary>The setting entry the program reads from TConfig.Autenticacao to reach this service.</summary>
        public string Setting { get; private set; }

        public LicenceService(int Port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/auth/");
            Setting = "\"LO - 127.0.0.1:" + Port + "/auth\"";
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
                string method = action.Substring(action.LastIndexOf('/') + 1);
                string reply = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                    + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + "<" + method + "Response xmlns=\"" + Namespace + "\"><" + method + "Result>Inexistente</" + method + "Result></" + method + "Response>"
                    + "</soap:Body></soap:Envelope>";
                byte[] body = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                using (Stream output = context.Response.OutputStream)
                {
                    output.Write(body, 0, body.Length);
                }
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
