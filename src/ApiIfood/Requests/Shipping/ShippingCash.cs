/*
 * Cash payment details for shipping; changeFor starts at 0.
 */
using Newtonsoft.Json;

namespace ApiIfood.Requests.Shipping
{
    public class ShippingCash
    {

        public decimal changeFor { get; set; }

        public ShippingCash()
        {
            changeFor = 0.0M;
        }
    }
}
