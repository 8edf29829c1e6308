/*
 * Abstract base for a sub-item record with identity, position index, quantity and prices; unlike
 * ModelBaseItem, its id starts as Guid.Empty rather than a freshly generated Guid.
 */
namespace ApiIfood.Abstracts
{
    using System;

    public abstract class ModelBaseSubItem
    {
        public Guid id { get; set; }
        public string name { get; set; }
        public string externalCode { get; set; }
        public int index { get; set; }
        public int quantity { get; set; }
        public decimal unitPrice { get; set; }
        public decimal price { get; set; }

        public ModelBaseSubItem()
        {
            id = Guid.Empty;
            name = externalCode = string.Empty;
            index = quantity = 0;
            unitPrice = price = 0.0m;
        }
    }
}
