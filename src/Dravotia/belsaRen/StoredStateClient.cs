/*
 * An installed-application OAuth 2 client from the Google API library that also keeps the
 * authorization state given to its constructor; outside code can't replace that state, and
 * GetState returns it for the given client.
 */
using Google.Apis.Authentication.OAuth2;
using DotNetOpenAuth.OAuth2;

namespace DravoTia.belsaRen
{
  public class StoredStateClient : Google.Apis.Authentication.OAuth2.DotNetOpenAuth.NativeApplicationClient
  {
    public StoredStateClient(AuthorizationServerDescription authorizationServer, string clientIdentifier, string clientSecret, DotNetOpenAuth.OAuth2.IAuthorizationState state)
      : base(authorizationServer, clientIdentifier, clientSecret)
    {
      this.State = state;
    }

   

    public DotNetOpenAuth.OAuth2.IAuthorizationState State { get; private set; }

  public static DotNetOpenAuth.OAuth2.IAuthorizationState GetState(StoredStateClient provider)
  {
    return provider.State;
  }
  }
}
