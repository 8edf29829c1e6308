/*
 * Token calls: postCredenciais POSTs a TokenRequest to tokenUri after appending its client_id,
 * grant_type and username as query parameters. The two OauthRequest calls POST URL-encoded content
 * to newtokenUri suffixed with userCode or token.
 */
namespace ApiIfood.Providers
{
    using ApiIfood.Enums;
    using ApiIfood.Providers.Parameters;
    using ApiIfood.Requests;
    using ApiIfood.Responses;
    using System.Text;

    public class TokenProvider : API
    {
        public TokenResponse postCredenciais(TokenRequest token)
        {
            var requestUri = new StringBuilder(TokenRequest.tokenUri);
            addRequestParameters(requestUri, REQUEST_TYPE.POST_CREDENCIAIS_FOR_TOKEN, token);
            return requestPost<TokenResponse, TokenRequest>(requestUri, token, null);
        }

        public TokenResponse postCredenciaisAuthorizationCode(OauthRequest token)
        {
            // newtokenUri is joined directly to "userCode", so it must end with its own slash for
            // this to form a separate path segment.
            var requestUri = new StringBuilder(TokenRequest.newtokenUri + "userCode");
            return requestPost<TokenResponse, OauthRequest>(requestUri, CONTENT_TYPE.AplicationUrlEncoded, token);
        }

        public TokenResponse postCredenciaisAccessToken(OauthRequest token)
        {
            var requestUri = new StringBuilder(TokenRequest.newtokenUri + "token");
            return requestPost<TokenResponse, OauthRequest>(requestUri, CONTENT_TYPE.AplicationUrlEncoded, token);
        }
    }
}
