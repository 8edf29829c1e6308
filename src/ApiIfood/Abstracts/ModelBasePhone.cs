/*
 * Abstract base with a single phone number string, empty until set.
 */
namespace ApiIfood.Abstracts
{
    public abstract class ModelBasePhone
    {
        public string number { get; set; }

        public ModelBasePhone()
        {
            number = string.Empty;
        }
    }
}
