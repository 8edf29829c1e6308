/*
 * Holds gross value, discount, raise and net value, all decimals starting at 0. Nothing here
 * derives netValue.
 */
namespace ApiIfood.Responses
{
    public class ShippingQuote
    {
        public decimal grossValue { get; set; }
        public decimal discount { get; set; }
        public decimal raise { get; set; }
        public decimal netValue { get; set; }

        public ShippingQuote()
        {
            grossValue = discount = raise = netValue = 0.0m;
        }
    }
}
