/*
 * Adds a formatted address and coordinates to the base address fields. Coordinates start as a new
 * object, not null.
 */
using ApiIfood.Abstracts;

namespace ApiIfood.Responses.Order
{
    public class OrderAddress : ModelBaseAddress
    {
        public string formattedAddress { get; set; }
        public OrderCoordinates coordinates { get; set; }

        public OrderAddress()
        {
            formattedAddress = string.Empty;
            coordinates = new OrderCoordinates();
        }
    }
}
