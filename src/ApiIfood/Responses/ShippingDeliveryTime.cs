/*
 * Holds a min and a max delivery time, both 0 at first.
 */
namespace ApiIfood.Responses
{
    public class ShippingDeliveryTime
    {
        public int min { get; set; }
        public int max { get; set; }

        public ShippingDeliveryTime()
        {
            min = max = 0;
        }
    }
}
