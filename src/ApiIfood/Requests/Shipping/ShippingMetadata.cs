/*
 * Three free-form metadata strings. All start as empty strings rather than null, so a new instance
 * carries no nulls in these fields.
 */
using Newtonsoft.Json;

namespace ApiIfood.Requests.Shipping
{
    [JsonObject(MemberSerialization.OptOut)]
    public class ShippingMetadata
    {
        public string additionalProp1 { get; set; }
        public string additionalProp2 { get; set; }
        public string additionalProp3 { get; set; }

        public ShippingMetadata()
        {
            additionalProp3 = additionalProp2 = additionalProp1 = string.Empty;
        }
    }
}
