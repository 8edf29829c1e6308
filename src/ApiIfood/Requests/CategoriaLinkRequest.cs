/*
 * Builds the payload CategoriaLinkProvider posts to link or unlink a product in a category.
 */
using ApiIfood.Abstracts;
using Entity;
using Newtonsoft.Json;
using System;
using Util.Extensions;

namespace ApiIfood.Requests
{
    [JsonObject(MemberSerialization.OptOut)]
    public class CategoriaLinkRequest : ModelBaseIfood
    {
        public string externalCode { get; set; }
        public Guid merchantId { get; set; }
        public int order { get; set; }
        /// <summary>
        /// merchantId comes from the shared ConnectionIfoodCore.get settings, externalCode from the
        /// product's Codigo, and order is fixed at 0.
        /// </summary>
        public CategoriaLinkRequest createLinkRequest(Produto produto)
        {
            var categoriaLinkRequest = new CategoriaLinkRequest();


            categoriaLinkRequest.merchantId = ConnectionIfoodCore.get.MerchantId;
            categoriaLinkRequest.externalCode = produto.Codigo;
            categoriaLinkRequest.order = 0;

            return categoriaLinkRequest;
        }

        /// <summary>
        /// Builds exactly the same fields as createLinkRequest. Whether the product is linked or
        /// unlinked depends only on which endpoint CategoriaLinkProvider posts it to.
        /// </summary>
        public CategoriaLinkRequest createUnlinkRequest(Produto produto)
        {
            var categoriaLinkRequest = new CategoriaLinkRequest();


            categoriaLinkRequest.merchantId = ConnectionIfoodCore.get.MerchantId;
            categoriaLinkRequest.externalCode = produto.Codigo;
            categoriaLinkRequest.order = 0;

            return categoriaLinkRequest;
        }
    }
}
