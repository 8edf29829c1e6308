/*
 * Takes all its members from ModelBaseSubItem and adds none.
 */
using ApiIfood.Abstracts;

namespace ApiIfood.Responses.Order
{
    public class OrderSubItem : ModelBaseSubItem
    {
    }
}
