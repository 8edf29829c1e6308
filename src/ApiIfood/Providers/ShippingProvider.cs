/*
 * Delivery calls addressed either by merchant or by order. Merchant calls start from
 * shippingUriMerchant plus the current merchant id, and order calls start from shippingUriOrder
 * plus the given order id. Each then appends one endpoint segment. Availability checks are GETs;
 * requesting a driver and accepting or denying an address change are POSTs, the last two passing
 * null as the request entity.
 */
namespace ApiIfood.Providers
{
    using System.Text;
    using ApiIfood.Enums;
    using ApiIfood.Requests;
    using ApiIfood.Responses;
    using Entity.Models.View.GoogleApiViewModels;
    using Util.Extensions;

    public class ShippingProvider : API
    {
        public ShippingDeliveryAvailabilitiesResponse getDeliveryAvailabilitiesUsingMerchant(LocationViewModel location)
        {
            var requestUri = new StringBuilder(ShippingRequest.shippingUriMerchant);

            addUriPathParameter(requestUri, ConnectionIfoodCore.get.MerchantId.ToString());
            addUriPathParameter(requestUri, ShippingRequest.deliveryAvailabilities);

            // Coordinates are formatted with the current culture, and any comma decimal separator
            // is replaced by a dot, so a Lat of -23,55 under a comma culture becomes -23.55 in the
            // query string.
            addUriQueryParameter(requestUri, ShippingRequest.latitude, location.Lat.ToString().Replace(',', '.'));
            addUriQueryParameter(requestUri, ShippingRequest.longitude, location.Lng.ToString().Replace(',', '.'));


            return requestGet<ShippingDeliveryAvailabilitiesResponse, ShippingRequest>(requestUri, null);
        }

        public ShippingDeliveryAvailabilitiesResponse getDeliveryAvailabilitiesUsingOrder(string orderId)
        {
            var requestUri = new StringBuilder(ShippingRequest.shippingUriOrder);

            // Order-scoped path: shippingUriOrder/{orderId}/{deliveryAvailabilities}, with no
            // merchant id segment.
            addUriPathParameter(requestUri, orderId);
            addUriPathParameter(requestUri, ShippingRequest.deliveryAvailabilities);

            return requestGet<ShippingDeliveryAvailabilitiesResponse, ShippingRequest>(requestUri, null);
        }

        public ShippingRequestDriverResponse postRequestDriverMerchant(ShippingRequest request)
        {
            var requestUri = new StringBuilder(ShippingRequest.shippingUriMerchant);

            addUriPathParameter(requestUri, ConnectionIfoodCore.get.MerchantId.ToString());
            // The merchant-scoped driver request posts the ShippingRequest to
            // shippingUriMerchant/{merchantId}/{order} and parses a ShippingRequestDriverResponse,
            // whereas the order-scoped variant below yields only a BaseResponse.
            addUriPathParameter(requestUri, ShippingRequest.order);

            return requestPost<ShippingRequestDriverResponse, ShippingRequest>(requestUri, request, null);
        }

        public BaseResponse postRequestDriverOrder(string orderId, ShippingRequest request)
        {
            var requestUri = new StringBuilder(ShippingRequest.shippingUriOrder);

            addUriPathParameter(requestUri, orderId);
            addUriPathParameter(requestUri, ShippingRequest.requestDriver);

            return requestPost<BaseResponse, ShippingRequest>(requestUri, request, null);
        }

        public BaseResponse postAcceptDeliveryAddressChange(string orderId)
        {
            var requestUri = new StringBuilder(ShippingRequest.shippingUriOrder);

            addUriPathParameter(requestUri, orderId);
            // Accept and deny differ only in this final segment; both POST with a null entity and
            // null content.
            addUriPathParameter(requestUri, ShippingRequest.acceptDeliveryAddress);

            return requestPost<BaseResponse, ShippingRequest>(requestUri, null, null);
        }

        public BaseResponse postDenyDeliveryAddressChange(string orderId)
        {
            var requestUri = new StringBuilder(ShippingRequest.shippingUriOrder);

            addUriPathParameter(requestUri, orderId);
            addUriPathParameter(requestUri, ShippingRequest.denyDeliveryAddressChange);

            return requestPost<BaseResponse, ShippingRequest>(requestUri, null, null);
        }
    }
}
