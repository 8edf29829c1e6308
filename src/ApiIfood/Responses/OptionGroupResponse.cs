/*
 * Holds an option group's code, name, sequence, maximum quantity and product items. Strings start
 * empty, both numbers at 0 and skus as an empty list.
 */
using System.Collections.Generic;

namespace ApiIfood.Responses
{
    public class OptionGroupResponse : BaseResponse
    {
        public string id { get; set; }
        public string externalCode { get; set; }
        public string name { get; set; }
        public int sequence { get; set; }
        public int maxQuantity { get; set; }
        public List<ProdutoResponse> skus { get; set; }

        public OptionGroupResponse()
        {
            id = externalCode = name = string.Empty;
            sequence = maxQuantity = 0;
            skus = new List<ProdutoResponse>();
        }
    }
}
