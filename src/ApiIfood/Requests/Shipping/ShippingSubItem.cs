/*
 * Sub-item option for a shipping item; every field is inherited from ModelBaseSubItem.
 */
using Newtonsoft.Json;
using ApiIfood.Abstracts;

namespace ApiIfood.Requests.Shipping
{
    [JsonObject(MemberSerialization.OptOut)]
    public class ShippingSubItem : ModelBaseSubItem
    {
    }
}
