/*
 * Holds one picker string, empty on a new instance.
 */
namespace ApiIfood.Responses.Order
{
    public class OrderPicking
    {
        public string picker { get; set; }

        public OrderPicking()
        {
            picker = string.Empty;
        }
    }
}
