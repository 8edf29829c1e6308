/*
 * Holds one product item's code, name, description, availability, status and image, plus a price
 * whose type comes from the requests namespace. Every string starts empty and price as a new
 * ProdutoPrice.
 */
using APIIfood.Requests.Produto;

namespace ApiIfood.Responses
{
    public class ProdutoResponse : BaseResponse
    {
        public string id { get; set; }
        public string externalCode { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string availability { get; set; }
        public string status { get; set; }
        public ProdutoPrice price { get; set; }
        public string image { get; set; }

        public ProdutoResponse()
        {
            id = externalCode = name = description = availability = status = image = string.Empty;
            price = new ProdutoPrice();
        }
    }
}
