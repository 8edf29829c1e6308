/*
 * Abstract base holding a postal address as nine public string properties, each starting as an
 * empty string rather than null so derived models can compare or concatenate them without null
 * checks.
 */
namespace ApiIfood.Abstracts
{
    public abstract class ModelBaseAddress
    {
        public string country { get; set; }
        public string state { get; set; }
        public string city { get; set; }
        public string neighborhood { get; set; }
        public string streetName { get; set; }
        public string streetNumber { get; set; }
        public string postalCode { get; set; }
        public string complement { get; set; }
        public string reference { get; set; }

        public ModelBaseAddress()
        {
            country = state = city = neighborhood = streetName = streetNumber = postalCode = complement = reference = string.Empty;
        }
    }
}
