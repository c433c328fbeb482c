// Stand-in for Google sign-in (GoogleWebAuthorizationBroker of package Google.Apis.Auth, which opens
// a browser at Google's consent page and trades the answer at Google's token endpoint): no browser,
// no Google. The account a person would pick on the consent page is the sender account the
// Integrador settings name (EmailRemetente, NomeRemetente); the token issued for it carries that
// account in its ID token, as Google's does, and is not kept, so each run signs in anew. The
// credential and flow are the served package's own.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Google.Apis.Auth.OAuth2.Flows;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Json;
using Google.Apis.Util.Store;

namespace Google.Apis.Auth.OAuth2
{
    public static class GoogleWebAuthorizationBroker
    {
        public static Task<UserCredential> AuthorizeAsync(ClientSecrets clientSecrets, IEnumerable<string> scopes, string user,
            CancellationToken taskCancellationToken, IDataStore dataStore)
        {
            GoogleAuthorizationCodeFlow flow = new GoogleAuthorizationCodeFlow(new GoogleAuthorizationCodeFlow.Initializer
            {
                ClientSecrets = clientSecrets,
                Scopes = scopes,
                DataStore = dataStore
            });
            GoogleJsonWebSignature.Payload conta = new GoogleJsonWebSignature.Payload
            {
                Email = Connect.Program.Config.EmailRemetente,
                Name = Connect.Program.Config.NomeRemetente,
                Audience = clientSecrets.ClientId
            };
            // An unsigned JWT (alg "none"): header.payload. in base64url.
            string idToken = Base64Url("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + Base64Url(NewtonsoftJsonSerializer.Instance.Serialize(conta)) + ".";
            TokenResponse token = new TokenResponse
            {
                AccessToken = Guid.NewGuid().ToString("N"),
                TokenType = "Bearer",
                ExpiresInSeconds = 3600,
                IdToken = idToken,
                Scope = string.Join(" ", scopes),
                IssuedUtc = DateTime.UtcNow
            };
            return Task.FromResult(new UserCredential(flow, user, token));
        }

        static string Base64Url(string texto)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(texto)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
