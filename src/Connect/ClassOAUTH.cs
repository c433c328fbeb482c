/*
 * Obtains a Google OAuth user credential for email, profile and Gmail sending, and records which
 * account was authorized. GetGoogleCredential authorizes through GoogleWebAuthorizationBroker,
 * keeps tokens on disk per CNPJ, and is also used by the e-mail sender. GoogleAuth uses it to read
 * the account's user info and appends the address and name to gmail.txt in the return folder.
 */
using System;
using System.IO;
using System.Threading;
using MailKit;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Auth.OAuth2.Flows;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Gmail.v1;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Oauth2.v2;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using Google.Apis.Oauth2.v2.Data;
using System.Windows.Forms;

namespace Connect
{
    class ClassOAUTH
    {
        /// <summary>
        /// The result is true on both paths; a failure is reported only through the log and a
        /// message box.
        /// </summary>
        static public bool GoogleAuth()
        {
            Rotinas.GeraLog("GoogleAuth - Iniciando autenticação");

            try
            {
                UserCredential credential;

                credential = GetGoogleCredential(Rotinas.BuscaCNPJ());

                // Create Oauth2 API service.
                var service = new Oauth2Service(new BaseClientService.Initializer
                {
                    HttpClientInitializer = credential,
                    ApplicationName = "MyApplicationName",
                });

                // Requests user info.
                Userinfo userInfo = service.Userinfo.Get().Execute();

                Rotinas.GeraLog("GoogleAuth - Cria arquivo de retorno com o e-mail logado");

                // AppendText creates the file if it is absent and otherwise adds to it, so each
                // successful run adds two more lines: address, then name.
                using (StreamWriter writer = System.IO.File.AppendText(Program.Config.PastaTXTRetorno + "\\gmail.txt"))
                {
                    writer.WriteLine(userInfo.Email);
                    writer.WriteLine(userInfo.Name);
                }

                Rotinas.GeraLog("GoogleAuth - Autenticação Google efetuada com sucesso");
            }
            catch (Exception ex)
            {
                Rotinas.GeraLog("GoogleAuth - Erro na autenticação Google com o seguinte erro: " + ex.Message);
                MessageBox.Show("Erro na autenticação Google com o seguinte erro:\n" + ex.Message);
            }

            Rotinas.GeraLog("GoogleAuth - Finalizada a autenticação");

            return true;

        }


        static public UserCredential GetGoogleCredential(string cnpj)
        {
            Rotinas.GeraLog("GoogleAuth - Autenticando e gerando a UserCredential");

            UserCredential credential;

            // The CNPJ is the user key, so each CNPJ gets its own token file under
            // Connect/Credentials/Google. With fullPath true, that relative folder resolves
            // against the current directory rather than the user's application data. Without a
            // stored token, the broker asks the user to authorize in a browser, and .Result blocks
            // until that finishes.
            credential = GoogleWebAuthorizationBroker.AuthorizeAsync(new ClientSecrets
            {
                ClientId = "YOUR_CLIENT_ID.apps.googleusercontent.com",
                ClientSecret = "YOUR_CLIENT_SECRET"
            },
                new[] { Oauth2Service.Scope.UserinfoEmail, Oauth2Service.Scope.UserinfoProfile, GmailService.Scope.GmailSend },
                cnpj,
                CancellationToken.None,
                new FileDataStore(Path.Combine("Connect", "Credentials", "Google"), true)).Result;

            Rotinas.GeraLog("GoogleAuth - Testando se o token deve ser atualizado");

            // A stale token triggers a refresh request on the credential.
            if (credential.Token.IsStale)
            {
                Rotinas.GeraLog("GoogleAuth - Atualizando o token");

                credential.RefreshTokenAsync(CancellationToken.None);
            }

            return credential;
        }

    }
}
