/*
 * Holds both sign-in replies: the user-code one (userCode, verifier, both verification URLs) and
 * the token one (accessToken, refreshToken, type, expiresIn in seconds). Each starts empty or 0,
 * so fields a reply lacks stay empty.
 */
namespace ApiIfood.Responses
{
    public class TokenResponse : BaseResponse
    {
        public string accessToken { get; set; }
        public string refreshToken { get; set; }
        public string type { get; set; }
        public int expiresIn { get; set; }
        public string userCode { get; set; }
        public string authorizationCodeVerifier { get; set; }
        public string verificationUrl { get; set; }
        public string verificationUrlComplete { get; set; }

        public TokenResponse()
        {
            accessToken = refreshToken = type = userCode = authorizationCodeVerifier = verificationUrl = verificationUrlComplete = string.Empty;
            expiresIn = 0;
        }
    }
}
