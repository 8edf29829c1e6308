/*
 * Holds the shared connection state for the API client: debug flag, host, merchant identifiers,
 * restaurant login, and the authorization and token fields. One instance is created lazily through
 * the static get property and shared by all callers; API.createHttpClient reads accessToken and
 * isValidToken from it on every request. The private constructor sets every string to empty, both
 * Guids to Guid.Empty and SessionLifetime to the default date, so a fresh instance never reports a
 * valid token.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Net.Http;
using Util;
using Util.Extensions;

namespace ApiIfood {
    public class ConnectionIfoodCore {

        private static ConnectionIfoodCore instance;
        private ConnectionIfoodCore() {
            this.ModoDebug = false; //Não alterar
            this.Host = API.URL;

            this.ClientId = this.ClientSecret = string.Empty;

            this.MerchantId = this.TabelaPrecoPadrao__Ide = Guid.Empty;

            this.UsernameRestaurante = this.PasswordRestaurante = this.SessionToken = this.verificationUrlComplete =
            this.userCode = this.authorizationCodeVerifier = this.refreshToken = this.expiresIn = this.grantType = this.accessToken = this.authorizationCode = string.Empty;

            this.SessionLifetime = Tool.getDefaultDateTime();
        }
        public bool ModoDebug { get; set; }
        public string Host { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public Guid MerchantId { get; set; }
        public string UsernameRestaurante { get; set; }
        public string PasswordRestaurante { get; set; }
        public string SessionToken { get; set; }
        public DateTime SessionLifetime { get; set; }
        public Guid TabelaPrecoPadrao__Ide { get; set; }
                
        //Bean iFood
        public string verificationUrlComplete { get; set; }
        public string userCode { get; set; }
        public string authorizationCode { get; set; }
        public string authorizationCodeVerifier { get; set; }
        public string refreshToken { get; set; }
        public string expiresIn { get; set; }
        public string grantType { get; set; }
        public string accessToken { get; set; }


        /// <summary>
        /// Creates the instance on first read and returns that same object afterwards, so a change
        /// made by one caller is seen by all.
        /// </summary>
        public static ConnectionIfoodCore get {
            get {
                if (instance == null) {
                    instance = new ConnectionIfoodCore();
                }

                return instance;
            }
        }

        /// <summary>
        /// Requires a non-empty token, a non-default SessionLifetime and at least one minute left
        /// before it. Example: SessionLifetime 10:30 and now 10:29:30 give 10:30:30, which is later
        /// than 10:30, so the result is false.
        /// </summary>
        public bool isValidToken { get => get.accessToken.isNotEmpty() && get.SessionLifetime.isNotDefaultDate() && DateTime.Now.AddMinutes(1) <= get.SessionLifetime; }
    }
}
