/*
 * Holds the v1 orders base URI and the status segments that OrderProvider adds after an order id.
 */
using ApiIfood.Abstracts;

namespace ApiIfood.Requests
{
    public class OrderRequest : ModelBaseIfood
    {
        public static string orderUriv1 = API.NewUrl + "order/" + VERSAO_1 + "orders";
        public static string confirmUri = "confirm";
        public static string dispatchUri = "dispatch";
        public static string readyToPickup = "readyToPickup";
    }
}
