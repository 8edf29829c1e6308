/*
 * Card payment details for shipping; every field is inherited from ModelBaseCard.
 */
using ApiIfood.Abstracts;
using Newtonsoft.Json;

namespace ApiIfood.Requests.Shipping
{
    public class ShippingCard : ModelBaseCard
    {

    }
}
