/*
 * Abstract customer base: each new instance gets a fresh random Guid id and an empty name.
 */
namespace ApiIfood.Abstracts
{
    using System;

    public abstract class ModelBaseCustomer
    {
        public Guid id { get; set; }
        public string name { get; set; }

        public ModelBaseCustomer()
        {
            id = Guid.NewGuid();
            name = string.Empty;
        }
    }
}
