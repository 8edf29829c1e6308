using ApiIfood.Providers;
using ApiIfood.Requests;
using ApiIfood.Responses;
using IfoodApi;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace ApiIfood.Tests
{
    // The iFood API stand-in, started on a loopback port before any test, and the library pointed at it once;
    // the stored password's key is made anew for each run.
    public static class StandIn
    {
        public static WebApplication App { get; private set; }
        public static IConfiguration Settings => App.Configuration;

        /// <summary>
        /// Runs once when the test assembly loads, before any test.
        /// </summary>
        [ModuleInitializer]
        public static void Start()
        {
            App = IfoodApiServer.Create(new[] { "--urls", "http://127.0.0.1:0" });
            App.StartAsync().Wait();
            // Both base URLs point at the server, and the trailing slash lets request paths be
            // appended.
            API.NewUrl = API.URL = App.Urls.First() + "/";
            ConnectionIfoodCore.get.ClientId = API.ClientId;
            ConnectionIfoodCore.get.ClientSecret = API.ClientSecret;
            ConnectionIfoodCore.get.MerchantId = Guid.Parse(Settings["Merchant:Id"]);
            // 32 random bytes make a new key for each run, so stored passwords must be encrypted
            // during the run. RequestTests removes it briefly to see encryption fail.
            Environment.SetEnvironmentVariable("ENTITY_CRYPTO_KEY", Convert.ToBase64String(RandomNumberGenerator.GetBytes(32)));
        }

        public static void SignIn()
        {
            var connection = ConnectionIfoodCore.get;
            connection.grantType = API.GrantType;
            // The test plays the user: fetching the verification URL yields the authorization
            // code, which is then exchanged with the verifier for a token.
            var code = new TokenProvider().postCredenciaisAuthorizationCode(new OauthRequest().createRequestAuthorizationCode());
            connection.authorizationCodeVerifier = code.authorizationCodeVerifier;
            using (var portal = new HttpClient())
                connection.authorizationCode = portal.GetStringAsync(code.verificationUrlComplete).Result;
            Keep(new TokenProvider().postCredenciaisAccessToken(new OauthRequest().createRequestAccessToken()));
        }

        // Today's request log (ToolIfood writes it in verbose mode), deleted so that a test reads only what it writes.
        public static string EmptyLog()
        {
            string log = Path.Combine(AppContext.BaseDirectory, "log", "iFood", DateTime.Now.ToString("yyyyMMdd") + ".txt");
            if (File.Exists(log))
                File.Delete(log);
            return log;
        }

        public static void Keep(TokenResponse token)
        {
            ConnectionIfoodCore.get.accessToken = token.accessToken;
            ConnectionIfoodCore.get.refreshToken = token.refreshToken;
            // The expiry counts from now, e.g. an expiresIn of 3600 puts it one hour ahead.
            ConnectionIfoodCore.get.SessionLifetime = DateTime.Now.AddSeconds(token.expiresIn);
        }
    }
}
