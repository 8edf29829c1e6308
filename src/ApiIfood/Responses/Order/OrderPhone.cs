/*
 * Adds a localizer and its expiration to the base phone fields. The localizer starts empty and the
 * expiration at Tool's default date.
 */
using ApiIfood.Abstracts;
using System;
using Util;

namespace ApiIfood.Responses.Order
{
    public class OrderPhone : ModelBasePhone
    {
        public string localizer { get; set; }
        public DateTime localizerExpiration { get; set; }

        public OrderPhone()
        {
            localizer = string.Empty;
            localizerExpiration = Tool.getDefaultDateTime();
        }
    }
}
