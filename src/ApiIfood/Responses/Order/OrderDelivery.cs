/*
 * Holds delivery mode, who delivers, time, notes, pickup code and address. Strings start empty,
 * the time at Tool's default date, and the address as a new OrderAddress with coordinates set.
 */
using System;
using Util;

namespace ApiIfood.Responses.Order
{
    public class OrderDelivery
    {
        public string mode { get; set; }
        public string deliveredBy { get; set; }
        public DateTime deliveryDateTime { get; set; }
        public string observations { get; set; }
        public string pickupCode { get; set; }
        public OrderAddress deliveryAddress { get; set; }

        public OrderDelivery()
        {
            mode = deliveredBy = observations = pickupCode = string.Empty;
            deliveryDateTime = Tool.getDefaultDateTime();
            deliveryAddress = new OrderAddress();
        }
    }
}
