/*
 * Holds a benefit amount with its target and target id, starting at 0 and empty strings.
 */
namespace ApiIfood.Responses.Order
{
    public class OrderBenefit
    {
        public decimal value { get; set; }
        public string target { get; set; }
        public string targetId { get; set; }

        public OrderBenefit()
        {
            value = 0.0m;
            target = targetId = string.Empty;
        }
    }
}
