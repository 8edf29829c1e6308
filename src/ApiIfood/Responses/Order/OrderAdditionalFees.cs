/*
 * Holds one extra fee as a type and a decimal amount, empty and 0 at first.
 */
namespace ApiIfood.Responses.Order
{
    public class OrderAdditionalFees
    {
        public string type { get; set; }
        public decimal value { get; set; }

        public OrderAdditionalFees()
        {
            type = string.Empty;
            value = 0.0m;
        }
    }
}
