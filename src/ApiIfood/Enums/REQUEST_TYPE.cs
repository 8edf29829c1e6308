/*
 * Selects which query-parameter set ProviderFactory.makeFactory appends to a request URI.
 */
namespace ApiIfood.Enums
{
    public enum REQUEST_TYPE
    {
        POST_CREDENCIAIS_FOR_TOKEN,
        PostCredenciaisForAuthorizationCode
    }
}
