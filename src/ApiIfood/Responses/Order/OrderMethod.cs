/*
 * Adds a currency plus card and cash details to the base method fields. Card and cash start as new
 * objects, never null.
 */
using ApiIfood.Abstracts;

namespace ApiIfood.Responses.Order
{
    public class OrderMethod : ModelBaseMethod
    {
        public string currency { get; set; }
        public OrderCard card { get; set; }
        public OrderCash cash { get; set; }

        public OrderMethod()
        {
            currency = string.Empty;
            card = new OrderCard();
            cash = new OrderCash();
        }
    }
}
