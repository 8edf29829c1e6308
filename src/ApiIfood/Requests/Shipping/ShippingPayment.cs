/*
 * Payment section of a shipping request, holding a list of methods that starts empty rather than
 * null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;


namespace ApiIfood.Requests.Shipping
{
    [JsonObject(MemberSerialization.OptOut)]
    public class ShippingPayment
    {

        public List<ShippingMethod> methods { get; set; }

        public ShippingPayment()
        {
            methods = new List<ShippingMethod>();
        }
    }
}
