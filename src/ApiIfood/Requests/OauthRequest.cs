/*
 * Builds OAuth request bodies from the shared ConnectionIfoodCore.get settings for three steps.
 * The steps are asking for an authorization code, exchanging it for an access token, and
 * refreshing that token. Unlike most request classes here, it has no JsonObject attribute.
 */
using ApiIfood.Abstracts;

namespace ApiIfood.Requests
{
    public class OauthRequest : ModelBaseIfood
    {

        public static string newtokenUri = API.NewUrl + "authentication/" + VERSAO_1 + "oauth/userCode";


        public string clientId { get; set; }
        public string clientSecret { get; set; }
        public string grantType { get; set; }
        public string authorizationCode { get; set; }
        public string authorizationCodeVerifier { get; set; }
        public string refreshToken { get; set; }

        /// <summary>
        /// Only clientId is set at this step; every other property stays null.
        /// </summary>
        public OauthRequest createRequestAuthorizationCode()
        {
            return new OauthRequest
            {
                clientId = ConnectionIfoodCore.get.ClientId,
            };
        }

        /// <summary>
        /// grantType is taken from the settings, together with the stored authorization code and
        /// its verifier.
        /// </summary>
        public OauthRequest createRequestAccessToken()
        {
            return new OauthRequest
            {
                clientId = ConnectionIfoodCore.get.ClientId,
                clientSecret = ConnectionIfoodCore.get.ClientSecret,
                authorizationCode = ConnectionIfoodCore.get.authorizationCode,
                authorizationCodeVerifier = ConnectionIfoodCore.get.authorizationCodeVerifier,
                grantType = ConnectionIfoodCore.get.grantType
            };
        }

        /// <summary>
        /// grantType is fixed to the OAuth 2.0 value refresh_token instead of the configured
        /// grantType, and refreshToken is added. The code and verifier fields are still copied from
        /// the settings.
        /// </summary>
        public OauthRequest createRequestRefreshToken()
        {
            return new OauthRequest
            {
                clientId = ConnectionIfoodCore.get.ClientId,
                clientSecret = ConnectionIfoodCore.get.ClientSecret,
                authorizationCode = ConnectionIfoodCore.get.authorizationCode,
                authorizationCodeVerifier = ConnectionIfoodCore.get.authorizationCodeVerifier,
                grantType = "refresh_token",
                refreshToken = ConnectionIfoodCore.get.refreshToken
            };
        }

    }
}
