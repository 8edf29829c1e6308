/*
 * Sign-in tests run against the StandIn server. They cover the authorization-code flow followed by
 * a refresh, the password grant and its log output, and a call made with an expired session. All
 * three tests share the ConnectionIfoodCore.get singleton, so each one sets the grant type,
 * credentials or tokens it relies on.
 */
using ApiIfood.Providers;
using ApiIfood.Requests;
using Entity;
using System;
using System.IO;
using Xunit;

namespace ApiIfood.Tests
{
    public class SignInTests
    {
        [Fact]
        public void UserCodeSignInThenRefresh()
        {
            StandIn.SignIn();
            Assert.True(ConnectionIfoodCore.get.isValidToken);
            string firstToken = ConnectionIfoodCore.get.accessToken;

            // The refresh uses the refresh token that SignIn stored. Keep then saves the new
            // tokens so that the merchant call below uses them.
            var refreshed = new TokenProvider().postCredenciaisAccessToken(new OauthRequest().createRequestRefreshToken());
            StandIn.Keep(refreshed);

            Assert.Equal("bearer", refreshed.type);
            Assert.NotEqual(firstToken, refreshed.accessToken);
            Assert.Single(new MerchantProvider().getListMerchants());
        }

        [Fact]
        public void PasswordSignInTakesTheStoredPassword()
        {
            var connection = ConnectionIfoodCore.get;
            connection.grantType = "password";
            connection.UsernameRestaurante = StandIn.Settings["Username"];
            connection.PasswordRestaurante = Crypto.Criptografar(StandIn.Settings["Password"]);

            // The day's log is deleted first, so the checks below see only what this verbose call
            // wrote.
            string log = StandIn.EmptyLog();
            Login.get.VerboseMode = true;
            try
            {
                Assert.NotEmpty(new TokenProvider().postCredenciais(new TokenRequest().createRequest()).accessToken);
            }
            finally
            {
                Login.get.VerboseMode = false;
            }
            string written = File.ReadAllText(log);
            // Verbose logging must not write the client secret or the plain password.
            Assert.DoesNotContain(StandIn.Settings["ClientSecret"], written);
            Assert.DoesNotContain(StandIn.Settings["Password"], written);

            // A wrong stored password must make the server answer with 401.
            connection.PasswordRestaurante = Crypto.Criptografar("senha-errada");
            var error = Assert.Throws<APIRequestException>(() => new TokenProvider().postCredenciais(new TokenRequest().createRequest()));
            Assert.Equal(401, error.HTTPStatusCode);
        }

        [Fact]
        public void CallAfterSessionLifetimeFailsWithStandInMessage()
        {
            StandIn.SignIn();
            // The stored lifetime is reset to 30 seconds from now. The merchant call is then
            // expected to fail with 401 and the server's expired-token message.
            ConnectionIfoodCore.get.SessionLifetime = DateTime.Now.AddSeconds(30);

            var error = Assert.Throws<APIRequestException>(() => new MerchantProvider().getListMerchants());

            Assert.Equal(401, error.HTTPStatusCode);
            Assert.Equal("Erro na requisição (HTTP Status Code 401): Token de acesso inválido ou expirado", error.Message);
        }
    }
}
