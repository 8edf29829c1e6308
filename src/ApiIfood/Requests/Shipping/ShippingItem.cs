/*
 * Order item for shipping. It adds a list of sub-item options, which starts empty rather than
 * null.
 */
using Newtonsoft.Json;
using ApiIfood.Abstracts;
using System.Collections.Generic;

namespace ApiIfood.Requests.Shipping
{
    [JsonObject(MemberSerialization.OptOut)]
    public class ShippingItem : ModelBaseItem
    {
        public List<ShippingSubItem> options { get; set; }

        public ShippingItem()
        {
            options = new List<ShippingSubItem>();
        }


    }
}
