/*
 * Holds the cash amount that change is needed for, starting at 0.
 */
namespace ApiIfood.Responses.Order
{
    public class OrderCash
    {
        public decimal changeFor { get; set; }

        public OrderCash()
        {
            changeFor = 0.0m;
        }
    }
}
