/*
 * Holds a mode, a table and a delivery time. The strings start empty and the time at Tool's
 * default date.
 */
using System;
using Util;

namespace ApiIfood.Responses.Order
{
    public class OrderIndoor
    {
        public string mode { get; set; }
        public DateTime deliveryDateTime { get; set; }
        public string table { get; set; }

        public OrderIndoor()
        {
            mode = table = string.Empty;
            deliveryDateTime = Tool.getDefaultDateTime();
        }
    }
}
