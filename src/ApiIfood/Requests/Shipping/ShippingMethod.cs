/*
 * Payment method that can carry card or cash details. The constructor sets both explicitly to
 * null.
 */
using Newtonsoft.Json;
using ApiIfood.Abstracts;

namespace ApiIfood.Requests.Shipping
{
    public class ShippingMethod : ModelBaseMethod
    {
        public ShippingCard card { get; set; }
        public ShippingCash cash { get; set; }

        public ShippingMethod()
        {
            card = null;
            cash = null;
        }
    }
}
