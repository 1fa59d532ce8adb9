// Stand-in for the sign-in parts of the Google APIs client (Google.Apis.Authentication, .OAuth2, .OAuth2.DotNetOpenAuth)
// and of DotNetOpenAuth.OAuth2, with only the members DravoTia calls. Nothing is signed in: the authenticator
// takes the access token of the stored state as it is (a token is handed out for a user id and is that id).
using System;
using System.Collections.Generic;

namespace DotNetOpenAuth.OAuth2
{
    public interface IAuthorizationState
    {
        string AccessToken { get; set; }
        string RefreshToken { get; set; }
    }

    public class AuthorizationState : IAuthorizationState
    {
        public AuthorizationState(IEnumerable<string> scopes = null)
        {
        }

        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
    }

    public class AuthorizationServerDescription
    {
    }
}

namespace Google.Apis.Authentication
{
    public interface IAuthenticator
    {
        string AccessToken { get; }
    }
}

namespace Google.Apis.Authentication.OAuth2.DotNetOpenAuth
{
    using global::DotNetOpenAuth.OAuth2;

    public class NativeApplicationClient
    {
        public NativeApplicationClient(AuthorizationServerDescription authorizationServer, string clientIdentifier, string clientSecret)
        {
        }
    }
}

namespace Google.Apis.Authentication.OAuth2
{
    using global::DotNetOpenAuth.OAuth2;

    public static class GoogleAuthenticationServer
    {
        public static AuthorizationServerDescription Description { get; } = new AuthorizationServerDescription();
    }

    public class OAuth2Authenticator<TClient> : IAuthenticator
    {
        private readonly TClient client;
        private readonly Func<TClient, IAuthorizationState> authProvider;

        public OAuth2Authenticator(TClient client, Func<TClient, IAuthorizationState> authProvider)
        {
            this.client = client;
            this.authProvider = authProvider;
        }

        public string AccessToken { get; private set; }

        public void LoadAccessToken()
        {
            AccessToken = authProvider(client).AccessToken;
        }
    }
}
