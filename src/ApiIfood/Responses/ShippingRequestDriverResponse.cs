/*
 * Holds a driver request's id and tracking URL, starting as Guid.Empty and an empty string.
 */
using System;

namespace ApiIfood.Responses
{
    public class ShippingRequestDriverResponse : BaseResponse
    {
        public Guid id { get; set; }
        public string trackingUrl { get; set; }

        public ShippingRequestDriverResponse()
        {
            id = Guid.Empty;
            trackingUrl = string.Empty;
        }
    }
}
