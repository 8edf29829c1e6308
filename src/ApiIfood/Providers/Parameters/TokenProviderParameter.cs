/*
 * Static helpers that copy fields of a TokenRequest onto a URI as query parameters, chosen per
 * request type by ProviderFactory.
 */
namespace ApiIfood.Providers.Parameters
{
    using ApiIfood.Requests;
    using System.Text;

    public class TokenProviderParameter
    {
        public static void addTokenParameters(StringBuilder requestUri, ModelBaseIfood entity)
        {
            // entity must be a TokenRequest: the as-cast gives null otherwise, and reading
            // client_id on the next line then throws NullReferenceException.
            var request = entity as TokenRequest;
            API.addUriQueryParameter(requestUri, "client_id", request.client_id);
            API.addUriQueryParameter(requestUri, "grant_type", request.grant_type);
            API.addUriQueryParameter(requestUri, "username", request.username);
        }

        public static void addTokenAuthorizationCodeParameters(StringBuilder requestUri, ModelBaseIfood entity)
        {
            var request = entity as TokenRequest;
            API.addUriQueryParameter(requestUri, "client_id", request.client_id);
        }
    }
}
