/*
 * Maps a Produto to SKU payloads. Both full factories take merchantId from ConnectionIfoodCore.get
 * and the price from the Precos entry whose table id matches TabelaPrecoPadrao__Ide. The insert
 * version also sets externalCode and availability; the update version sets foto instead. A third
 * factory fills only a status string.
 */
using ApiIfood.Abstracts;
using Entity;
using Newtonsoft.Json;
using System;
using System.Linq;
using Util.Extensions;

namespace ApiIfood.Requests
{
    [JsonObject(MemberSerialization.OptOut)]
    public class ProdutoRequest : ModelBaseIfood
    {
        /// <summary>
        /// Base URI for SKU calls. OptionGroupLinkProvider adds an external code and
        /// option-groups:link after it.
        /// </summary>
        public static string produtoUri = API.URL + VERSAO_1 + "skus";

        public static string skusEndPoint = "skus";
        public static string linkEndPoint = "skus:link";
        public static string unlinkEndPoint = "skus:unlink";
        public static string priceEndPoint = "price";

        public Guid merchantId { get; set; }
        public string availability { get; set; }
        public string externalCode { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public int order { get; set; }
        public APIIfood.Requests.Produto.ProdutoPrice price { get; set; }
        public string status { get; set; }
        public string schedules { get; set; }
        public Foto foto { get; set; }


        public ProdutoRequest createRequestForInsert(Produto produto)
        {
            var produtoRequest = new ProdutoRequest();

            produtoRequest.merchantId = ConnectionIfoodCore.get.MerchantId;

            produtoRequest.externalCode = produto.Codigo;
            produtoRequest.name = produto.Nome;
            produtoRequest.description = produto.Obs;
            // If no price belongs to the default table, value falls back to 0. Otherwise it is
            // rounded to two places with Math.Round's default round-half-to-even rule, so 10.125
            // becomes 10.12 and 10.135 becomes 10.14.
            produtoRequest.price = new APIIfood.Requests.Produto.ProdutoPrice
                                {
                                    originalValue = 0M,
                                    promotional = false,
                                    value = Math.Round(produto.Precos.FirstOrDefault(i => i.TabelaPreco__Ide.Equals(ConnectionIfoodCore.get.TabelaPrecoPadrao__Ide))?.Preco ?? 0M, 2)
                                };

            // UNAVAILABLE when the product is INATIVO, when it is marked SINCRONIZAR_IFOOD.Nao, or
            // when it is priced at zero and is not an add-on. For example, a regular product with
            // no default-table price is sent as unavailable, but an add-on at 0 stays available.
            produtoRequest.availability = produto.Status.Equals((int)Util.Enumerators.Registro.Status.INATIVO) || produto.SincronizarIfood.Equals((int)Produto.SINCRONIZAR_IFOOD.Nao) ||
                    (produtoRequest.price.value.isZero() && !produto.Adicional) ?
                    Enums.AVAILABILITY.UNAVAILABLE.toStringDescription() :
                    Enums.AVAILABILITY.AVAILABLE.toStringDescription();
            return produtoRequest;
        }

        /// <summary>
        /// externalCode and availability are not set here; the product's FotoPrincipal is sent in
        /// foto instead.
        /// </summary>
        public ProdutoRequest createRequestForUpdate(Produto produto)
        {
            var produtoRequest = new ProdutoRequest();

            produtoRequest.merchantId = ConnectionIfoodCore.get.MerchantId;
            produtoRequest.name = produto.Nome;
            produtoRequest.description = produto.Obs;
            produtoRequest.price = new APIIfood.Requests.Produto.ProdutoPrice
                                {
                                    originalValue = 0M,
                                    promotional = false,
                                    value = Math.Round(produto.Precos.FirstOrDefault(i => i.TabelaPreco__Ide.Equals(ConnectionIfoodCore.get.TabelaPrecoPadrao__Ide))?.Preco ?? 0M, 2)
                                };
            produtoRequest.foto = produto.FotoPrincipal;
            return produtoRequest;
        }

        /// <summary>
        /// Only status is filled; every other field keeps its default.
        /// </summary>
        public ProdutoRequest createRequestForAvailabilityUpdate(string produtoAvailability)
        {

            return new ProdutoRequest
            {
                status = produtoAvailability
            };

        }
    }
}
