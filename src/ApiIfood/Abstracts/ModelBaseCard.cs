/*
 * Abstract base carrying a card brand string that starts out empty rather than null.
 */
namespace ApiIfood.Abstracts
{
    public abstract class ModelBaseCard
    {
        public string brand { get; set; }

        public ModelBaseCard()
        {
            brand = string.Empty;
        }
    }
}
