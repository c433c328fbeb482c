// Stand-in for the OAuth2 API user type (package Google.Apis.Oauth2.v2): only the members Connect reads.
namespace Google.Apis.Oauth2.v2.Data
{
    public class Userinfo
    {
        public string Email { get; set; }

        public string Name { get; set; }
    }
}
