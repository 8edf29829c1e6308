/*
 * Turns a Classificacao_Mercadologica record into a category payload for insert or update. Both
 * factories take merchantId from ConnectionIfoodCore.get, the record's Ide as externalCode, and
 * getNomeForIfood as name. Both derive availability from the record's Status. Only the insert
 * version sets template; order is never assigned, so it stays 0 in both.
 */
using ApiIfood.Abstracts;
using Entity;
using static Util.Enumerators.Registro;
using Newtonsoft.Json;
using System;
using Util.Extensions;
using System.ComponentModel;

namespace ApiIfood.Requests
{
    [JsonObject(MemberSerialization.OptOut)]
    public class CategoriaRequest : ModelBaseIfood
    {

        /// <summary>
        /// Base URI for category calls; CategoriaLinkProvider adds an external code and a skus link
        /// segment after it.
        /// </summary>
        public static string categoriaUri = API.URL + VERSAO_1 + "categories";

        public const string endPointCategories = "menus/categories";

        /// <summary>
        /// The Description text, read through toStringDescription, is the value written into
        /// template, not the numeric value.
        /// </summary>
        public enum TEMPLATE
        {
            // O template pode ser PADRAO ou PIZZA
            [Description("PADRAO")]
            PADRAO = 0,

            [Description("PIZZA")]
            PIZZA = 1
        }


        public Guid merchantId { get; set; }
        public string externalCode { get; set; }
        public string name { get; set; }
        public string availability { get; set; }
        public int order { get; set; }
        public string template { get; set; }

        public CategoriaRequest createRequestForInsert(Classificacao_Mercadologica classificacaoMercadologica)
        {
            var categoriaRequest = new CategoriaRequest();


            categoriaRequest.merchantId = ConnectionIfoodCore.get.MerchantId;
            categoriaRequest.externalCode = classificacaoMercadologica.Ide.ToString();
            categoriaRequest.name = classificacaoMercadologica.getNomeForIfood;
            // Only the INATIVO status code maps to UNAVAILABLE. Any other value, including one
            // that matches no known status, is sent as AVAILABLE.
            categoriaRequest.availability = classificacaoMercadologica.Status.Equals(Status.INATIVO.toInt()) ?
                ApiIfood.Enums.AVAILABILITY.UNAVAILABLE.toStringDescription() :
                ApiIfood.Enums.AVAILABILITY.AVAILABLE.toStringDescription();

            categoriaRequest.template = CategoriaRequest.TEMPLATE.PADRAO.toStringDescription();
            
            return categoriaRequest;
        }
        /// <summary>
        /// template is not set here, so an update leaves it null in this object. Availability is
        /// worked out by the same INATIVO test as for insert.
        /// </summary>
        public CategoriaRequest createRequestForUpdate(Classificacao_Mercadologica classificacaoMercadologica)
        {
            var categoriaRequest = new CategoriaRequest();

            categoriaRequest.merchantId = ConnectionIfoodCore.get.MerchantId;
            categoriaRequest.externalCode = classificacaoMercadologica.Ide.ToString();
            categoriaRequest.availability = classificacaoMercadologica.Status.Equals(Status.INATIVO.toInt()) ?
                ApiIfood.Enums.AVAILABILITY.UNAVAILABLE.toStringDescription() :
                ApiIfood.Enums.AVAILABILITY.AVAILABLE.toStringDescription();
            categoriaRequest.name = classificacaoMercadologica.getNomeForIfood;
            return categoriaRequest;
        }
    }
}
