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
        public CategoriaLinkRequest createLinkRequest(Produto produto)
        {
            var categoriaRequest = new CategoriaLinkRequest();


            categoriaRequest.merchantId = ConnectionIfoodCore.get.MerchantId;
            categoriaRequest.externalCode = produto.Codigo;
            categoriaRequest.order = 0;

            return categoriaRequest;
        }

        public CategoriaLinkRequest createUnlinkRequest(Produto produto)
        {
            var categoriaRequest = new CategoriaLinkRequest();


            categoriaRequest.merchantId = ConnectionIfoodCore.get.MerchantId;
            categoriaRequest.externalCode = produto.Codigo;
            categoriaRequest.order = 0;

            return categoriaRequest;
        }
    }
}
