/*
 * Serves one SMTP session on a loopback port chosen by the system, so Connect.exe's email job can
 * be run and its login and message inspected. The constructor starts listening, then Atende runs
 * on a pool thread, accepts a single client and answers line by line until QUIT or until the
 * connection closes. Login and Mensagem are set from that thread and read by the test after the
 * process has exited.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace Tests.Connect
{
    /// <summary>
    /// A one-session SMTP server on 127.0.0.1: it offers STARTTLS with the given certificate, then
    /// PLAIN login, and keeps the login and the message it receives.
    /// </summary>
    sealed class SmtpOuvinte : IDisposable
    {
        readonly TcpListener ouvinte = new TcpListener(IPAddress.Loopback, 0);
        readonly X509Certificate2 certificado;

        public SmtpOuvinte(X509Certificate2 certificado)
        {
            this.certificado = certificado;
            ouvinte.Start();
            Task.Run(new Action(Atende));
        }

        /// <summary>
        /// Read from the listener after Start, since it was bound to port 0 and only then holds a
        /// real port.
        /// </summary>
        public int Porta
        {
            get { return ((IPEndPoint)ouvinte.LocalEndpoint).Port; }
        }

        // "\0user\0password", as PLAIN sends it.
        public string Login { get; private set; }

        public string Mensagem { get; private set; }

        public void Dispose()
        {
            ouvinte.Stop();
        }

        void Atende()
        {
            using (TcpClient cliente = ouvinte.AcceptTcpClient())
            {
                Stream canal = cliente.GetStream();
                StreamReader leitor = new StreamReader(canal, Encoding.ASCII);
                StreamWriter escritor = new StreamWriter(canal, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                escritor.WriteLine("220 localhost ESMTP");
                bool tls = false;
                StringBuilder dados = null;
                string linha;
                while ((linha = leitor.ReadLine()) != null)
                {
                    // Inside DATA every line goes to the message until a lone dot. A leading dot
                    // is removed, so "..x" becomes ".x", undoing SMTP dot-stuffing.
                    if (dados != null)
                    {
                        if (linha == ".")
                        {
                            Mensagem = dados.ToString();
                            dados = null;
                            escritor.WriteLine("250 OK");
                        }
                        else
                            dados.Append(linha.StartsWith(".") ? linha.Substring(1) : linha).Append("\r\n");
                        continue;
                    }
                    switch (linha.Split(' ')[0].ToUpperInvariant())
                    {
                        case "EHLO":
                            // Before the upgrade only STARTTLS is offered and after it only AUTH
                            // PLAIN, so a client can log in only over TLS; each reply is two lines
                            // sent by one WriteLine.
                            escritor.WriteLine(tls ? "250-localhost\r\n250 AUTH PLAIN" : "250-localhost\r\n250 STARTTLS");
                            break;
                        case "STARTTLS":
                            escritor.WriteLine("220 Ready to start TLS");
                            // The same socket stream is wrapped, and reader and writer are
                            // replaced, so every later line passes through the encryption.
                            SslStream ssl = new SslStream(canal);
                            ssl.AuthenticateAsServer(certificado);
                            canal = ssl;
                            leitor = new StreamReader(canal, Encoding.ASCII);
                            escritor = new StreamWriter(canal, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                            tls = true;
                            break;
                        case "AUTH":
                            // Only the initial-response form, AUTH PLAIN followed by base64 on the
                            // same line, is handled: the third word is decoded as UTF-8.
                            Login = Encoding.UTF8.GetString(Convert.FromBase64String(linha.Split(' ')[2]));
                            escritor.WriteLine("235 Authenticated");
                            break;
                        case "DATA":
                            dados = new StringBuilder();
                            escritor.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            break;
                        case "QUIT":
                            escritor.WriteLine("221 Bye");
                            return;
                        // MAIL FROM, RCPT TO and any other command get 250 OK without checks.
                        default:
                            escritor.WriteLine("250 OK");
                            break;
                    }
                }
            }
        }
    }
}
