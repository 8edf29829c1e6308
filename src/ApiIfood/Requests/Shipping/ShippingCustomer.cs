/*
 * Customer payload for shipping. The constructor creates an empty ShippingPhone, so phone is not
 * null on a new instance.
 */
using Newtonsoft.Json;
using ApiIfood.Abstracts;

namespace ApiIfood.Requests.Shipping
{
    [JsonObject(MemberSerialization.OptOut)]
    public class ShippingCustomer : ModelBaseCustomer
    {
        public ShippingPhone phone { get; set; }

        public ShippingCustomer()
        {
            phone = new ShippingPhone();
        }
    }

}
