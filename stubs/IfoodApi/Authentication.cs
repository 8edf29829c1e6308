// Stands in for the iFood merchant API's OAuth: user code, its portal page, tokens by code, by refresh and by password
// (the secret and the password in the JSON body).
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text.Json.Nodes;

namespace IfoodApi
{
    public class Authentication
    {
        private const int ExpiresIn = 21600;
        private readonly IConfiguration settings;
        private readonly ConcurrentDictionary<string, (string authorizationCode, string verifier)> userCodes = new();
        private readonly ConcurrentDictionary<string, DateTime> accessTokens = new();
        private readonly ConcurrentDictionary<string, bool> refreshTokens = new();

        public Authentication(IConfiguration settings)
        {
            this.settings = settings;
        }

        public bool isValid(string accessToken) => accessTokens.TryGetValue(accessToken, out DateTime expiry) && DateTime.UtcNow < expiry;

        public void Map(WebApplication app)
        {
            app.MapPost("/authentication/v1.0/oauth/userCode", async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                if (form["clientId"] != settings["ClientId"])
                    return IfoodApiServer.Error(401, "Unauthorized", "clientId desconhecido");

                string userCode = NewCode(8), verifier = NewCode(32);
                // The stub never drops a user code, though it reports an expiry of 600 seconds.
                // iFood's codes stop working once that time passes.
                userCodes[userCode] = (NewCode(12), verifier);
                string verificationUrl = $"{request.Scheme}://{request.Host}/portal/verification";
                return Results.Json(new
                {
                    userCode,
                    authorizationCodeVerifier = verifier,
                    verificationUrl,
                    verificationUrlComplete = verificationUrl + "?userCode=" + userCode,
                    expiresIn = 600
                });
            });

            // The stub hands the authorization code to any request carrying the user code. In
            // iFood the merchant signs in to the partner portal and confirms the code to get it.
            app.MapGet("/portal/verification", (string userCode) =>
                userCodes.TryGetValue(userCode ?? string.Empty, out var codes)
                    ? Results.Text(codes.authorizationCode)
                    : IfoodApiServer.Error(404, "NotFound", "Código de usuário desconhecido"));

            app.MapPost("/authentication/v1.0/oauth/token", async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                bool client = form["clientId"] == settings["ClientId"] && form["clientSecret"] == settings["ClientSecret"];
                bool byCode = form["grantType"] == "authorization_code" &&
                    userCodes.Values.Any(codes => codes.authorizationCode == form["authorizationCode"] && codes.verifier == form["authorizationCodeVerifier"]);
                bool byRefresh = form["grantType"] == "refresh_token" && refreshTokens.ContainsKey(form["refreshToken"].ToString());
                return client && (byCode || byRefresh) ? Token() : IfoodApiServer.Error(401, "Unauthorized", "Credenciais inválidas");
            });

            app.MapPost("/oauth/token", (HttpRequest request, JsonObject body) =>
                request.Query["client_id"] == settings["ClientId"] && body["client_secret"]?.ToString() == settings["ClientSecret"] &&
                request.Query["username"] == settings["Username"] && body["password"]?.ToString() == settings["Password"]
                    ? Token()
                    : IfoodApiServer.Error(401, "Unauthorized", "Usuário ou senha inválidos"));
        }

        private IResult Token()
        {
            string accessToken = NewCode(40), refreshToken = NewCode(40);
            accessTokens[accessToken] = DateTime.UtcNow.AddSeconds(ExpiresIn);
            refreshTokens[refreshToken] = true;
            return Results.Json(new { accessToken, refreshToken, type = "bearer", expiresIn = ExpiresIn });
        }

        private static string NewCode(int length) => Convert.ToHexString(RandomNumberGenerator.GetBytes(length / 2));
    }
}
