/*
 * Holds a merchant's Guid id and name, starting as Guid.Empty and an empty string.
 */
using System;

namespace ApiIfood.Responses.Order
{
    public class OrderMerchant
    {
        public Guid id { get; set; }
        public string name { get; set; }

        public OrderMerchant()
        {
            id = Guid.Empty;
            name = string.Empty;
        }
    }
}
