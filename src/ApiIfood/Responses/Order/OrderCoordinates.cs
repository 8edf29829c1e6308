/*
 * Takes all its members from ModelBaseCoordinates and adds none.
 */
using ApiIfood.Abstracts;

namespace ApiIfood.Responses.Order
{
    public class OrderCoordinates : ModelBaseCoordinates
    {
    }
}
