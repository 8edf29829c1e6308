/*
 * Builds token request bodies from ConnectionIfoodCore.get. It holds two URIs: the oauth/token
 * path under API.URL and an authentication base under API.NewUrl.
 */
using ApiIfood.Abstracts;
using Entity;
using Newtonsoft.Json;

namespace ApiIfood.Requests
{
    [JsonObject(MemberSerialization.OptOut)]

    public class TokenRequest : ModelBaseIfood
    {
        public static string tokenUri = API.URL + "oauth/token";
        public static string newtokenUri = API.NewUrl + "authentication/" + VERSAO_1 + "oauth/";


        public string client_id { get; set; }
        public string client_secret { get; set; }
        public string grant_type { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string verificationUrlComplete { get; set; }




        /// <summary>
        /// Every field comes from the shared settings. The stored restaurant password is passed
        /// through Crypto.Descriptografar before it is put into password.
        /// </summary>
        public TokenRequest createRequest()
        {
            return new TokenRequest
            {
                client_id = ConnectionIfoodCore.get.ClientId,
                client_secret = ConnectionIfoodCore.get.ClientSecret,
                grant_type = ConnectionIfoodCore.get.grantType,
                username = ConnectionIfoodCore.get.UsernameRestaurante,
                password = Crypto.Descriptografar(ConnectionIfoodCore.get.PasswordRestaurante),
                verificationUrlComplete = ConnectionIfoodCore.get.verificationUrlComplete
            };
        }
    }
}
