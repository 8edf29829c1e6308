/*
 * Abstract base for an item record holding identity, external code, quantity and four decimal
 * price fields; the constructor fills in a fresh Guid, empty strings and zeroes, and nothing here
 * derives totalPrice from the other prices.
 */
namespace ApiIfood.Abstracts
{
    using System;

    public abstract class ModelBaseItem
    {
        public Guid id { get; set; }
        public string name { get; set; }
        public string externalCode { get; set; }
        public int quantity { get; set; }
        public decimal unitPrice { get; set; }
        public decimal price { get; set; }
        public decimal optionsPrice { get; set; }        
        public decimal totalPrice { get; set; }
        
        public ModelBaseItem()
        {
            id = Guid.NewGuid();
            name = externalCode = string.Empty;
            quantity = 0;
            unitPrice = price = optionsPrice = totalPrice = 0.0m;
        }
    }
}
