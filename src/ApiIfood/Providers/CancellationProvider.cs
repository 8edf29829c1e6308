/*
 * Builds cancellation-related URIs and sends them through the request helpers inherited from API.
 * Each method starts a StringBuilder from a base URI, adds the order reference, then adds an
 * endpoint segment from CancellationRequest. It then hands the builder to requestPost or
 * requestGetList. Responses are typed as CancellationResponse. The reference must be added before
 * the endpoint segment, because the segments go into the path in the order they are added.
 */
using System.Collections.Generic;
using System.Text;
using ApiIfood.Abstracts;
using ApiIfood.Enums;
using ApiIfood.Requests;
using ApiIfood.Responses;

namespace ApiIfood.Providers
{
    public class CancellationProvider : API
    {
        /// <summary>
        /// Uses the v1 orders base, not the shipping base used by the other three methods in this
        /// class, and sends the cancellation body as JSON.
        /// </summary>
        public CancellationResponse postCancellationRequest(CancellationRequest cancellation, string referenceIfood)
        {
            var uri = new StringBuilder(OrderRequest.orderUriv1);
            addUriPathParameter(uri, referenceIfood);
            addUriPathParameter(uri, CancellationRequest.cancellationRequestedEndPoint);
            return requestPost<CancellationResponse, CancellationRequest>(
                uri,
                CONTENT_TYPE.APPLICATION_JSON,
                cancellation);
        }

         /// <summary>
         /// Same body and content type as postCancellationRequest, but under the shipping order
         /// path with the cancel segment.
         /// </summary>
         public CancellationResponse postCancelOrderForRequestDriver(CancellationRequest cancellation, string referenceIfood)
         {
            var uri = new StringBuilder(ShippingRequest.shippingUriOrder);
            addUriPathParameter(uri, referenceIfood);
            addUriPathParameter(uri, CancellationRequest.cancelOrderForRequestDriver);
            return requestPost<CancellationResponse, CancellationRequest>(
                uri,
                CONTENT_TYPE.APPLICATION_JSON,
                cancellation);
         }

         /// <summary>
         /// Posts with no body: only the URI is passed, so no CancellationRequest is built.
         /// </summary>
         public CancellationResponse postCancelRequestDriver( string referenceIfood)
         {
            var uri = new StringBuilder(ShippingRequest.shippingUriOrder);
            addUriPathParameter(uri, referenceIfood);
            addUriPathParameter(uri, CancellationRequest.cancelRequestDriver);
            return requestPost<CancellationResponse, CancellationRequest>(
                uri);
         }


        /// <summary>
        /// Issues a GET on the shipping order's cancellationReasons segment and expects a list,
        /// read as one CancellationResponse per entry.
        /// </summary>
        public List<CancellationResponse> getCancellationReasonsResponse( string referenceIfood)
         {
            var uri = new StringBuilder(ShippingRequest.shippingUriOrder);
            addUriPathParameter(uri, referenceIfood);
            addUriPathParameter(uri, CancellationRequest.cancellationReasons);
            return requestGetList<CancellationResponse>(uri);
         }

        public  CancellationProvider()
        {
        }
    }
}
