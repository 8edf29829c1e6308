/*
 * Dispatches on the request type to the TokenProviderParameter helper that appends the matching
 * query parameters to the URI; any other REQUEST_TYPE value falls through the switch and leaves
 * the URI unchanged.
 */
namespace ApiIfood.Providers
{
    using ApiIfood.Enums;
    using ApiIfood.Providers.Parameters;
    using System.Text;

    public class ProviderFactory
    {
        public static void makeFactory(StringBuilder requestUri, REQUEST_TYPE requestType, ModelBaseIfood entity)
        {
            switch (requestType)
            {
                case REQUEST_TYPE.POST_CREDENCIAIS_FOR_TOKEN: TokenProviderParameter.addTokenParameters(requestUri, entity); break;
                case REQUEST_TYPE.PostCredenciaisForAuthorizationCode: TokenProviderParameter.addTokenAuthorizationCodeParameters(requestUri, entity); break;
            }
        }
    }
}
