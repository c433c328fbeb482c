// Stand-in for the Gmail API client (package Google.Apis.Gmail.v1, which is not served): only the
// members Connect calls. Sending a message hands it to MailKit, which delivers it through Gmail's
// SMTP server signed in with the OAuth token of the Google credential (XOAUTH2), the same account
// the Gmail API would send from.
using System;
using System.IO;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;

namespace Google.Apis.Gmail.v1
{
    public class GmailService
    {
        public static class Scope
        {
            public const string GmailSend = "https://www.googleapis.com/auth/gmail.send";
        }

        public GmailService(BaseClientService.Initializer initializer)
        {
            Users = new UsersResource(initializer.HttpClientInitializer as UserCredential);
        }

        public UsersResource Users { get; private set; }

        public class UsersResource
        {
            internal UsersResource(UserCredential credential)
            {
                Messages = new MessagesResource(credential);
            }

            public MessagesResource Messages { get; private set; }
        }

        public class MessagesResource
        {
            private readonly UserCredential credential;

            internal MessagesResource(UserCredential credential)
            {
                this.credential = credential;
            }

            public SendRequest Send(Data.Message body, string userId)
            {
                return new SendRequest(credential, body);
            }
        }

        public class SendRequest
        {
            private readonly UserCredential credential;
            private readonly Data.Message body;

            internal SendRequest(UserCredential credential, Data.Message body)
            {
                this.credential = credential;
                this.body = body;
            }

            public Data.Message Execute()
            {
                // Raw is base64url without padding.
                string raw = body.Raw.Replace('-', '+').Replace('_', '/');
                raw = raw.PadRight(raw.Length + (4 - raw.Length % 4) % 4, '=');
                MimeMessage message = MimeMessage.Load(new MemoryStream(Convert.FromBase64String(raw)));
                string from = ((MailboxAddress)message.From[0]).Address;
                using (SmtpClient client = new SmtpClient())
                {
                    client.Connect("smtp.gmail.com", 587, SecureSocketOptions.StartTls);
                    client.Authenticate(new SaslMechanismOAuth2(from, credential.Token.AccessToken));
                    client.Send(message);
                    client.Disconnect(true);
                }
                return body;
            }
        }
    }
}
