/*
 * Holds the prepaid and pending amounts and the methods used. Both amounts start at 0 and methods
 * as an empty list.
 */
using System.Collections.Generic;

namespace ApiIfood.Responses.Order
{
    public class OrderPayment
    {
        public decimal prepaid { get; set; }
        public decimal pending { get; set; }
        public List<OrderMethod> methods { get; set; }

        public OrderPayment()
        {
            prepaid = pending = 0.0m;
            methods = new List<OrderMethod>();
        }
    }
}
