/*
 * Merchant status and interruption calls that start from MerchantRequest.merchantUri. Every call
 * except the merchant list appends the current merchant id from ConnectionIfoodCore.get before its
 * endpoint segment. Interruptions are created with POST, listed with GET and removed with DELETE
 * on the same interruptions path. The delete adds the interruption id as a further segment.
 */
namespace ApiIfood.Providers
{
    using ApiIfood.Requests;
    using ApiIfood.Responses;
    using System.Collections.Generic;
    using System.Text;

    public class MerchantProvider : API
    {
        public List<MerchantResponse> getMerchantStatus()
        {
            var requestUri = new StringBuilder(MerchantRequest.merchantUri);

            addUriPathParameter(requestUri, ConnectionIfoodCore.get.MerchantId.ToString());
            addUriPathParameter(requestUri, MerchantRequest.statusEndPoint);

            return requestGetList<MerchantResponse>(requestUri);
        }

        public MerchantResponse postCreateInterruptions(MerchantRequest merchant)
        {
            var requestUri = new StringBuilder(MerchantRequest.merchantUri);
            
            addUriPathParameter(requestUri, ConnectionIfoodCore.get.MerchantId.ToString());
            addUriPathParameter(requestUri, MerchantRequest.interruptions);

            return requestPost<MerchantResponse, MerchantRequest>(requestUri, merchant, null);
        }

        public MerchantResponse deleteInterruptions(MerchantRequest merchant)
        {
            var requestUri = new StringBuilder(MerchantRequest.merchantUri);

            addUriPathParameter(requestUri, ConnectionIfoodCore.get.MerchantId.ToString());
            addUriPathParameter(requestUri, MerchantRequest.interruptions);
            // Only merchant.interruptionId is taken from the request object, as the last path
            // segment; a null merchant throws here.
            addUriPathParameter(requestUri, merchant.interruptionId.ToString());

            return requestDelete<MerchantResponse, MerchantRequest>(requestUri, Enums.CONTENT_TYPE.APPLICATION_JSON, null);
        }


        public List<MerchantResponse> getListInterruptions()
        {
            var requestUri = new StringBuilder(MerchantRequest.merchantUri);

            addUriPathParameter(requestUri, ConnectionIfoodCore.get.MerchantId.ToString());
            addUriPathParameter(requestUri, MerchantRequest.interruptions);

            return requestGetList<MerchantResponse>(requestUri);
        }


        public List <MerchantResponse> getListMerchants()
        {
            // Lists merchants from the bare merchantUri with no merchant id segment, so this call
            // does not read ConnectionIfoodCore.
            var requestUri = new StringBuilder(MerchantRequest.merchantUri);

          
            return requestGetList<MerchantResponse>(requestUri);
        }
    }
}
