// Signs in to the iFood merchant API by user code, then prints the merchant list and the merchant's status.
// Usage: dotnet run --project example/ApiIfood.Example -- http://127.0.0.1:5080
using ApiIfood;
using ApiIfood.Providers;
using ApiIfood.Requests;
using System;
using System.Net.Http;

// API.URL and API.NewUrl both come from the first argument with its trailing slashes cut and one
// put back, so a value ending in two slashes ends in exactly one. Running without an argument
// throws.
API.NewUrl = API.URL = args[0].TrimEnd('/') + "/";

var connection = ConnectionIfoodCore.get;
connection.ClientId = API.ClientId;
connection.ClientSecret = API.ClientSecret;
connection.grantType = API.GrantType;

var tokenProvider = new TokenProvider();
// The user-code step must come first: its user code, verifier and verification URL are stored on
// connection before any token is asked for.
var code = tokenProvider.postCredenciaisAuthorizationCode(new OauthRequest().createRequestAuthorizationCode());
connection.userCode = code.userCode;
connection.authorizationCodeVerifier = code.authorizationCodeVerifier;
connection.verificationUrlComplete = code.verificationUrlComplete;
Console.WriteLine("Código do usuário " + code.userCode + ", confirmado em " + code.verificationUrlComplete);

// Reading the verification page's body as the authorization code works only against a server that
// answers with the bare code as text, as the stub's portal route does. .Result blocks until it
// arrives.
using (var portal = new HttpClient())
    connection.authorizationCode = portal.GetStringAsync(code.verificationUrlComplete).Result;

var token = tokenProvider.postCredenciaisAccessToken(new OauthRequest().createRequestAccessToken());
connection.accessToken = token.accessToken;
connection.refreshToken = token.refreshToken;
connection.expiresIn = token.expiresIn.ToString();
// The lifetime is the local time plus expiresIn seconds; 21600 puts it six hours ahead.
connection.SessionLifetime = DateTime.Now.AddSeconds(token.expiresIn);

var merchantProvider = new MerchantProvider();
// After this loop MerchantId holds the last merchant listed, and an empty list leaves it
// unchanged.
foreach (var merchant in merchantProvider.getListMerchants()) {
    Console.WriteLine("Merchant " + merchant.id + ": " + merchant.name + " (" + merchant.corporateName + ")");
    connection.MerchantId = merchant.id;
}

foreach (var status in merchantProvider.getMerchantStatus())
    Console.WriteLine("Status " + status.operation + ": " + status.state + ", disponível: " + status.available + " - " + status.message.title);
