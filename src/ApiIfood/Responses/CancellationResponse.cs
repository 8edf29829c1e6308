/*
 * Cancellation entry with a code id and description, both starting as empty strings rather than
 * null.
 */
using Newtonsoft.Json;

namespace ApiIfood.Responses
{
    [JsonObject(MemberSerialization.OptOut)]
    public class CancellationResponse : BaseResponse {
        public string cancelCodeId { get; set; }

        public string description { get; set; }

        public CancellationResponse() {
            this.cancelCodeId = this.description = string.Empty;
        }
    }
}
