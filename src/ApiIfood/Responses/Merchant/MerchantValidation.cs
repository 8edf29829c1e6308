/*
 * Validation result for a merchant. The constructor sets the strings to empty and creates an empty
 * MerchantMessage, so no field starts null.
 */
using ApiIfood.Responses.Merchant;

namespace ApiIfood.Responses.Merchant
{
    public class MerchantValidation
    {
        public string id { get; set; }
        public string code { get; set; }
        public string state { get; set; }
        public MerchantMessage message { get; set; }

        public MerchantValidation()
        {
            code = state = id = string.Empty;
            message = new MerchantMessage();
        }

    }
}
