/*
 * Holds a takeout mode and time. The mode starts empty and the time at Tool's default date.
 */
using System;
using Util;

namespace ApiIfood.Responses.Order
{
    public class OrderTakeout
    {
        public string mode { get; set; }
        public DateTime takeoutDateTime { get; set; }

        public OrderTakeout()
        {
            mode = string.Empty;
            takeoutDateTime = Tool.getDefaultDateTime();
        }
    }
}
