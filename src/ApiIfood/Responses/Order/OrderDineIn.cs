/*
 * Holds one delivery time, starting at the default date from Tool.getDefaultDateTime.
 */
using System;
using Util;

namespace ApiIfood.Responses.Order
{
    public class OrderDineIn
    {
        public DateTime deliveryDateTime { get; set; }

        public OrderDineIn()
        {
            deliveryDateTime = Tool.getDefaultDateTime();
        }
    }
}
