/*
 * Delivery part of a shipping request. The constructor sets merchantFee to 0, quoteId to
 * Guid.Empty (what new Guid() yields) and deliveryAddress to an empty address.
 */
using Newtonsoft.Json;
using System;

namespace ApiIfood.Requests.Shipping
{
    [JsonObject(MemberSerialization.OptOut)]
    public class ShippingDelivery
    {
        public decimal merchantFee { get; set; }
        public Guid quoteId { get; set; }
        public ShippingAddress deliveryAddress { get; set; }

        public ShippingDelivery()
        {
            merchantFee = 0.0M;
            quoteId = new Guid();
            deliveryAddress = new ShippingAddress();
        }

    }
}
