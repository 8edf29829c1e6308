/*
 * Holds a merchant message's title, subtitle and description, each starting as an empty string
 * rather than null.
 */
namespace ApiIfood.Responses.Merchant
{
    public class MerchantMessage
    {
        public string title { get; set; }
        public string subtitle { get; set; }
        public string description { get; set; }

        public MerchantMessage()
        {
            title = subtitle = description = string.Empty;
        }
    }
}
