/*
 * Adds an index, unit, notes and a list of OrderSubItem options to the base item fields. The index
 * starts at 0, strings empty, options an empty list.
 */
using ApiIfood.Abstracts;
using System.Collections.Generic;

namespace ApiIfood.Responses.Order
{
    public class OrderItem : ModelBaseItem
    {
        public int index { get; set; }
        public string unit { get; set; }
        public string observations { get; set; }
        public List<OrderSubItem> options { get; set; }

        public OrderItem()
        {
            index = 0;
            unit = observations = string.Empty;
            options = new List<OrderSubItem>();
        }
    }
}
