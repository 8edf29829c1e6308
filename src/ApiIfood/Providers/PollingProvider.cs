/*
 * Fetches the polling list with a single GET on PollingRequest.pollingUri and parses it as a list
 * of PollingResponse.
 */
namespace ApiIfood.Providers
{
    using ApiIfood.Requests;
    using ApiIfood.Responses;
    using System.Collections.Generic;
    using System.Text;

    public class PollingProvider : API
    {
        public List<PollingResponse> getPolling(PollingRequest polling)
        {
            var requestUri = new StringBuilder(PollingRequest.pollingUri);

            return requestGetList<PollingResponse>(requestUri);
        }
    }
}
