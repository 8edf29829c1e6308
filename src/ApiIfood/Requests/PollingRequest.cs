/*
 * Represents one polled event, with the polling URI.
 */
using ApiIfood.Abstracts;
using Newtonsoft.Json;
using System;
using Util;

namespace ApiIfood.Requests
{
    [JsonObject(MemberSerialization.OptOut)]
    public class PollingRequest : ModelBaseIfood
    {

        public static string pollingUri = API.NewUrl + "order/" + VERSAO_1 + "events:polling";

        #region Propriedades
        public string code { get; set; }
        public string orderId { get; set; }
        public DateTime createdAt { get; set; }
        public Guid id { get; set; }
        #endregion

        #region Construtores
        /// <summary>
        /// Gives every field a non-null default: empty strings, Tool.getDefaultDateTime for
        /// createdAt, and Guid.Empty for id.
        /// </summary>
        public PollingRequest()

        {
            code = orderId = string.Empty;
            createdAt = Tool.getDefaultDateTime();
            id = Guid.Empty;
        }
        #endregion

    }
}
