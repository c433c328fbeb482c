// Stand-in for the OAuth2 API client of Google sign-in (package Google.Apis.Oauth2.v2, whose userinfo
// call asks Google who signed in): only the members Connect calls. The user's details are read from
// the ID token the sign-in stand-in (GoogleWebAuthorizationBroker) issued with the credential.
using System;
using System.Text;
using Google.Apis.Auth;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Json;
using Google.Apis.Oauth2.v2.Data;
using Google.Apis.Services;

namespace Google.Apis.Oauth2.v2
{
    public class Oauth2Service
    {
        public static class Scope
        {
            public const string UserinfoEmail = "https://www.googleapis.com/auth/userinfo.email";
            public const string UserinfoProfile = "https://www.googleapis.com/auth/userinfo.profile";
        }

        public Oauth2Service(BaseClientService.Initializer initializer)
        {
            Userinfo = new UserinfoResource(initializer.HttpClientInitializer as UserCredential);
        }

        public UserinfoResource Userinfo { get; private set; }

        public class UserinfoResource
        {
            private readonly UserCredential credential;

            internal UserinfoResource(UserCredential credential)
            {
                this.credential = credential;
            }

            public GetRequest Get()
            {
                return new GetRequest(credential);
            }
        }

        public class GetRequest
        {
            private readonly UserCredential credential;

            internal GetRequest(UserCredential credential)
            {
                this.credential = credential;
            }

            public Userinfo Execute()
            {
                // The ID token's middle part, base64url without padding.
                string payload = credential.Token.IdToken.Split('.')[1].Replace('-', '+').Replace('_', '/');
                payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
                GoogleJsonWebSignature.Payload conta = NewtonsoftJsonSerializer.Instance.Deserialize<GoogleJsonWebSignature.Payload>(Encoding.UTF8.GetString(Convert.FromBase64String(payload)));
                return new Userinfo { Email = conta.Email, Name = conta.Name };
            }
        }
    }
}
