/*
 * Holds a category with its code, name, availability, order, template and product items. The
 * constructor sets strings empty, order to 0 and skus to an empty list.
 */
using System.Collections.Generic;

namespace ApiIfood.Responses
{
    public class CategoriaResponse : BaseResponse
    {
        public string id { get; set; }
        public string externalCode { get; set; }
        public string name { get; set; }
        public string availability { get; set; }
        public int order { get; set; }
        public string template { get; set; }
        public List<ProdutoResponse> skus { get; set; }

        public CategoriaResponse()
        {
            id = externalCode = name = availability = template = string.Empty;
            order = 0;
            skus = new List<ProdutoResponse>();
        }
    }
}
