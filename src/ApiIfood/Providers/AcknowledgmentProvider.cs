/*
 * Sends a whole list of acknowledgment requests in one POST to the acknowledgment URI through the
 * inherited requestPostList, returning a single parsed AcknowledgmentResponse.
 */
namespace ApiIfood.Providers
{
    using ApiIfood.Requests;
    using ApiIfood.Responses;
    using System.Collections.Generic;
    using System.Text;

    public class AcknowledgmentProvider : API
    {

        public AcknowledgmentResponse postAcknowledgment(List<AcknowledgmentRequest> listAcknowledgment)
        {
            var requestUri = new StringBuilder(AcknowledgmentRequest.ackUri);

            return requestPostList<AcknowledgmentResponse, AcknowledgmentRequest>(requestUri, listAcknowledgment);
        }
    }
}
