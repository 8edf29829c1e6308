/*
 * Holds the cancellation body fields and the path segments that CancellationProvider appends after
 * an order reference.
 */
using ApiIfood.Abstracts;
using Entity.Models.View.IfoodViewModels;
using Newtonsoft.Json;

namespace ApiIfood.Requests
{
    [JsonObject(MemberSerialization.OptOut)]
    public class CancellationRequest : ModelBaseIfood
    {
        public static string cancellationRequestedEndPoint = "requestCancellation";
        public static string cancelOrderForRequestDriver = "cancel";
        public static string cancelRequestDriver = "cancelRequestDriver";
        public static string cancellationReasons = "cancellationReasons";

        public string cancellationCode { get; set; }
        public string reason { get; set; }

        /// <summary>
        /// Copies cancelCodeId into cancellationCode and description into reason; nothing else is
        /// set.
        /// </summary>
        public CancellationRequest createRequest(CancellationViewModel motivo)
        {
            return new CancellationRequest
            {
                cancellationCode = motivo.cancelCodeId,
                reason = motivo.description
            };
        }
    }
}
