/*
 * Price payload with original value, promotional flag and value. OptOut serializes every public
 * property unless one is marked ignored.
 */
using ApiIfood.Enums;
using Newtonsoft.Json;
using Util.Extensions;

namespace APIIfood.Requests.Produto
{    
    [JsonObject(MemberSerialization.OptOut)]
    public class ProdutoPrice {
        public decimal originalValue { get; set; }

        public bool promotional { get; set; }

        public decimal value { get; set; }

        public ProdutoPrice() {
        }
    }
}
