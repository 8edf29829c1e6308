/*
 * Holds subtotal, delivery fee, benefits, additional fees and order amount as decimals starting at
 * 0. Nothing here computes one from the others.
 */
namespace ApiIfood.Responses.Order
{
    public class OrderTotal
    {
        public decimal subTotal { get; set; }
        public decimal deliveryFee { get; set; }
        public decimal benefits { get; set; }
        public decimal additionalFees { get; set; }
        public decimal orderAmount { get; set; }

        public OrderTotal()
        {
            subTotal = deliveryFee = benefits = additionalFees = orderAmount = 0.0m;
        }
    }
}
