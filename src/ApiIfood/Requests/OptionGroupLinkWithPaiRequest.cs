/*
 * Payload that links an option group to a parent product, with the link and unlink path segments
 * that go after a SKU path.
 */
using ApiIfood.Abstracts;
using Entity;
using Newtonsoft.Json;
using System;

namespace ApiIfood.Requests
{
    [JsonObject(MemberSerialization.OptOut)]
    public class OptionGroupLinkWithPaiRequest : ModelBaseIfood
    {
        public static string linkEndPoint = "option-groups:link";
        public static string unlinkEndPoint = "option-groups:unlink";

        public string externalCode { get; set; }
        public Guid merchantId { get; set; }
        public int order { get; set; }
        public int maxQuantity { get; set; }
        public int minQuantity { get; set; }

        /// <summary>
        /// The group's externalCode is the Ide of the add-on product's Classificacao_Mercadologica,
        /// the same key OptionGroupRequest gives a group on insert. maxQuantity is the parent
        /// product's Adicional_Max. minQuantity is 0, so choosing no option is allowed. Both
        /// adicional.ProdutoAdicional and adicional.Produto must be loaded, or the chained reads
        /// throw.
        /// </summary>
        public OptionGroupLinkWithPaiRequest createRequest( Adicional adicional)
        {
            var optionGroupLinkWithPaiRequest = new OptionGroupLinkWithPaiRequest();

            optionGroupLinkWithPaiRequest.merchantId = ConnectionIfoodCore.get.MerchantId;
            optionGroupLinkWithPaiRequest.externalCode = adicional.ProdutoAdicional.Classificacao_Mercadologica.Ide.ToString();
            optionGroupLinkWithPaiRequest.order = 1;
            optionGroupLinkWithPaiRequest.maxQuantity = adicional.Produto.Adicional_Max;
            optionGroupLinkWithPaiRequest.minQuantity = 0;

            return optionGroupLinkWithPaiRequest;
        }
    }
}
