/*
 * Coordinates for a shipping address; every field is inherited from ModelBaseCoordinates.
 */
using Newtonsoft.Json;
using ApiIfood.Abstracts;

namespace ApiIfood.Requests.Shipping
{
    public class ShippingCoordinates : ModelBaseCoordinates
    {

    }
}
