/*
 * Holds the start and end of a delivery window. Both begin at the same default date from Tool.
 */
using System;
using Util;

namespace ApiIfood.Responses.Order
{
    public class OrderSchedule
    {
        public DateTime deliveryDateTimeStart { get; set; }
        public DateTime deliveryDateTimeEnd { get; set; }

        public OrderSchedule()
        {
            deliveryDateTimeStart = deliveryDateTimeEnd = Tool.getDefaultDateTime();
        }
    }
}
