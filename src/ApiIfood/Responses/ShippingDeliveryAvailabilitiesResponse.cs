/*
 * Holds a delivery quote: id, distance, creation and expiry times, a delivery time range and the
 * quoted values. Dates start at Tool's default date, and deliveryTime and quote start as new
 * objects, never null.
 */
using System;
using Util;

namespace ApiIfood.Responses
{
    public class ShippingDeliveryAvailabilitiesResponse : BaseResponse
    {
        public Guid id { get; set; }
        public int distance { get; set; }
        public DateTime createdAt { get; set; }
        public DateTime expirationAt { get; set; }
        public ShippingDeliveryTime deliveryTime { get; set; }
        public ShippingQuote quote { get; set; }

        public ShippingDeliveryAvailabilitiesResponse()
        {
            id = Guid.Empty;
            distance = 0;
            createdAt = expirationAt = Tool.getDefaultDateTime();
            deliveryTime = new ShippingDeliveryTime();
            quote = new ShippingQuote();
        }
    }
}
