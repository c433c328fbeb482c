/*
 * Sends an e-mail described by a text file, either through an SMTP server or, when that server is
 * Gmail's, through the Gmail API with an OAuth credential. Enviar parses the file into a MimeKit
 * message, builds the HTML body and attachments, then hands the message to EnviarGoogle or
 * EnviarPadrao. Both senders catch every exception and return its message, or an empty string on
 * success. Enviar passes that text back together with the recipient list.
 */
using System;
using System.Collections.Generic;
using MimeKit;
using System.IO;
using System.Linq;
using MailKit.Net.Smtp;
using MailKit;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Gmail.v1;

namespace Connect
{
    class ClassEmail
    {
        /// <summary>
        /// The file must hold at least three lines: comma-separated recipients, the subject and the
        /// body. Each further line is the path of a file to attach. Fewer lines make the array
        /// indexing throw, and a missing attachment file throws before any sending starts.
        /// </summary>
        static public List<string> Enviar(string param)
        {

            Rotinas.GeraLog("EMAIL - Iniciando rotina");

            string[] vLinhas = File.ReadAllLines(param);

            Rotinas.GeraLog("EMAIL - Importando valores para envio");

            string destinatario = vLinhas[0];
            string assunto = vLinhas[1];
            // The sender writes the body on one line with its line breaks as "[LF]".
            string mensagem = vLinhas[2].Replace("[LF]", "\n");


            MimeMessage msg = new MimeMessage();

            msg.From.Add(new MailboxAddress(Program.Config.NomeRemetente, Program.Config.EmailRemetente));


            foreach (string d in destinatario.Split(','))
            {
                msg.To.Add(new MailboxAddress(d.Trim(), d.Trim()));
            }


            msg.Subject = assunto;

            var builder = new BodyBuilder();

            // When a header image path is configured, the image is embedded with content ID
            // "Image" and the body is used as a format string whose {0} becomes that ID. Any other
            // literal braces in the body must then be doubled, or string.Format throws.
            if (Program.Config.EmailCabec.Trim() != "")
            {
                var image = builder.LinkedResources.Add(Program.Config.EmailCabec);
                image.ContentId = "Image";
                builder.HtmlBody = string.Format(mensagem, image.ContentId);
            }
            else
            {
                builder.HtmlBody = mensagem;
            }

            Rotinas.GeraLog("EMAIL - Criando anexos");
            // Attachments start at index 3, after the recipient, subject and body lines. Each one
            // is marked as an attachment and given its own path as content ID.
            for (int i = 3; i < vLinhas.Count(); i++)
            {
                builder.Attachments.Add(vLinhas[i]);

                builder.Attachments[builder.Attachments.Count - 1].ContentDisposition = new ContentDisposition("attachment");
                builder.Attachments[builder.Attachments.Count - 1].ContentId = vLinhas[i];
            }

            msg.Body = builder.ToMessageBody();

            string retorno = "";

            // The comparison ignores case and surrounding spaces, so " SMTP.Gmail.com " also
            // routes to the Gmail API.
            if (Program.Config.ServidorSMTP.Trim().ToLower() == "smtp.gmail.com")
            {
                retorno = EnviarGoogle(msg);
            }
            else
            {
                retorno = EnviarPadrao(msg);
            }

            List<string> lista = new List<string>();
            // Element 0 is the recipient list as MimeKit formats it. Element 1 is the error text,
            // which is empty when sending succeeded.
            lista.Add(msg.To.ToString());
            lista.Add(retorno);

            return lista;

        }

        static public string EnviarPadrao(MimeMessage message)
        {
            using (var client = new SmtpClient())
            {

                try
                {
                    client.CheckCertificateRevocation = false;
                    // UsarSSL chooses a TLS connection from the start; otherwise the client
                    // connects plainly and upgrades with STARTTLS. Certificate revocation is not
                    // checked.
                    client.Connect(Program.Config.ServidorSMTP, Program.Config.PortaSMTP, Program.Config.UsarSSL ? MailKit.Security.SecureSocketOptions.SslOnConnect : MailKit.Security.SecureSocketOptions.StartTls);

                    // Note: only needed if the SMTP server requires authentication
                    MailKit.Security.SaslMechanism auth;
                    // LOGIN is preferred when the server advertises it; otherwise PLAIN is used
                    // without checking that it is offered. Authentication is attempted on every
                    // send.
                    if (client.AuthenticationMechanisms.Contains("LOGIN"))
                        auth = new MailKit.Security.SaslMechanismLogin(Program.Config.UsuarioSMTP, Program.Config.SenhaSMTP);
                    else
                        auth = new MailKit.Security.SaslMechanismPlain(Program.Config.UsuarioSMTP, Program.Config.SenhaSMTP);
                    client.Authenticate(auth);


                    client.Send(message);
                    client.Disconnect(true);

                    return "";
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
                finally
                {
                    client.Dispose();
                }

            }
        }

        static public string EnviarGoogle(MimeMessage message)
        {

            try
            {
                UserCredential credential;

                // The credential is keyed by the CNPJ from Rotinas.BuscaCNPJ, so the token stored
                // for that CNPJ is the one used.
                credential = ClassOAUTH.GetGoogleCredential(Rotinas.BuscaCNPJ());

                // Create Gmail API service.
                var service = new GmailService(new BaseClientService.Initializer
                {
                    HttpClientInitializer = credential,
                    ApplicationName = "Integrador LanroRo",
                });

                var memoryStream = new MemoryStream();

                message.WriteTo(memoryStream);

                // The Gmail API expects the raw message in base64url without padding. '+' and '/'
                // become '-' and '_', and '=' is dropped, so a 4-byte message that encodes as 8
                // characters ending in "==" is sent as 6.
                string body64 = Convert.ToBase64String(memoryStream.ToArray()).Replace('+', '-').Replace('/', '_').Replace("=", "");

                Message msg = new Message { Raw = body64 };

                // "me" sends as the account the credential was granted for.
                service.Users.Messages.Send(msg, "me").Execute();

                return "";
            }
            catch (Exception ex)
            {

                return ex.Message;
            }


        }

    }
}
