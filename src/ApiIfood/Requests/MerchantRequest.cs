/*
 * Carries merchant status and interruption fields and the URI pieces used for merchant calls.
 */
using ApiIfood.Abstracts;
using Enums = ApiIfood.Enums;
using System;
using Util.Extensions;
using Newtonsoft.Json;

namespace ApiIfood.Requests
{
    [JsonObject(MemberSerialization.OptOut)]
    public class MerchantRequest : ModelBaseIfood
    {

        public static string merchantUri = API.NewUrl + "merchant/" + VERSAO_1 + "merchants";
        public static string statusEndPoint = "status";
        public static string interruptions = "interruptions";

        public string merchant_id { get; set; }
        public string status { get; set; }
        public string reason { get; set; }
        public string description { get; set; }
        public string start { get; set; }
        public string end { get; set; }
        public Guid interruptionId { get; set; }

        /// <summary>
        /// Opens a one-hour pause from the current local time. start is DateTime.Now and end is one
        /// hour later, both formatted by toNFSeDateTime. merchant_id, status and reason stay null.
        /// </summary>
        public MerchantRequest createPostInterruptions()
        {
            var merchant = new MerchantRequest();
            merchant.description = "Restaurante com pausa programada";
            merchant.start = DateTime.Now.toNFSeDateTime();
            merchant.end = DateTime.Now.AddHours(1).toNFSeDateTime();
            return merchant;
        }

        /// <summary>
        /// Only interruptionId is set, naming the interruption to remove; all other fields keep
        /// their defaults.
        /// </summary>
        public MerchantRequest deleteRequest(Guid id)
        {
            var merchant = new MerchantRequest();
            merchant.interruptionId = id;
            return merchant;
        }
    }
}
