/*
 * Builds option-group payloads from a Classificacao_Mercadologica, the same record type used for
 * categories. The group's externalCode is therefore the value OptionGroupLinkWithPaiRequest links
 * by. Both factories take merchantId from ConnectionIfoodCore.get and name from getNomeForIfood.
 */
using ApiIfood.Abstracts;
using static Util.Enumerators.Registro;
using Entity;
using Newtonsoft.Json;
using System;
using Util.Extensions;

namespace ApiIfood.Requests
{
    [JsonObject(MemberSerialization.OptOut)]
    public class OptionGroupRequest : ModelBaseIfood
    {
        public static string optionGroupUri = API.URL + VERSAO_1 + "option-groups";
        public static string endPointOptionGroups = "option_groups";

        public Guid merchantId { get; set; }
        public string externalCode { get; set; }
        public string name { get; set; }
        public int sequence { get; set; }
        public int maxQuantity { get; set; }
        /// <summary>
        /// totAdicionalProdPai becomes maxQuantity as given, with no range check. sequence is fixed
        /// at 0.
        /// </summary>
        public OptionGroupRequest createRequestForInsert(Classificacao_Mercadologica classificacaoMercadologica, int totAdicionalProdPai)
        {
            var optionGroupRequest = new OptionGroupRequest();

            optionGroupRequest.merchantId = ConnectionIfoodCore.get.MerchantId;
            optionGroupRequest.externalCode = classificacaoMercadologica.Ide.ToString();
            optionGroupRequest.name = classificacaoMercadologica.getNomeForIfood;
            optionGroupRequest.sequence = 0;
            optionGroupRequest.maxQuantity = totAdicionalProdPai;
           
            return optionGroupRequest;
        }
        /// <summary>
        /// externalCode is not set here, unlike createRequestForInsert. Only merchantId, name,
        /// sequence and maxQuantity are filled.
        /// </summary>
        public OptionGroupRequest createRequestForUpdate(Classificacao_Mercadologica classificacaoMercadologica, int totAdicionalProdPai)
        {
            var optionGroupRequest = new OptionGroupRequest();

            optionGroupRequest.merchantId = ConnectionIfoodCore.get.MerchantId;
            optionGroupRequest.name = classificacaoMercadologica.getNomeForIfood;
            optionGroupRequest.sequence = 0;
            optionGroupRequest.maxQuantity = totAdicionalProdPai;
          

            return optionGroupRequest;
        }
    }

}
