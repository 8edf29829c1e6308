/*
 * Payload that links one add-on item to an option group, built from an Adicional.
 */
using ApiIfood.Abstracts;
using Entity;
using Newtonsoft.Json;
using System;

namespace ApiIfood.Requests
{
    [JsonObject(MemberSerialization.OptOut)]
    public class OptionGroupLinkComplementoRequest : ModelBaseIfood
    {
        public string externalCode { get; set; }
        public Guid merchantId { get; set; }
        public int sequence { get; set; }

        /// <summary>
        /// externalCode is the add-on's Adicional__Codigo and merchantId comes from
        /// ConnectionIfoodCore.get; sequence is always 1.
        /// </summary>
        public OptionGroupLinkComplementoRequest createRequest(Adicional adicional)
        {
            var optionGroupLinkComplementoRequest = new OptionGroupLinkComplementoRequest();

            optionGroupLinkComplementoRequest.merchantId = ConnectionIfoodCore.get.MerchantId;
            optionGroupLinkComplementoRequest.externalCode = adicional.Adicional__Codigo;
            optionGroupLinkComplementoRequest.sequence = 1;

            return optionGroupLinkComplementoRequest;
        }
    }
}
