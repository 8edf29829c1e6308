/*
 * Describes a driver request for shipping and holds the path segments used by shipping calls. It
 * can be built in two ways: with only a quote id, or from a fuller request with customer,
 * delivery, items, payments and metadata. The constructor leaves every section null, so each
 * factory fills only what its call needs.
 */
using System;
using System.Collections.Generic;
using ApiIfood.Abstracts;
using ApiIfood.Requests.Shipping;
using Newtonsoft.Json;

namespace ApiIfood.Requests
{
    [JsonObject(MemberSerialization.OptOut)]
    public class ShippingRequest : ModelBaseIfood
    {
        #region Campos

        /// <summary>
        /// Two shipping bases, one under merchants and one under orders; CancellationProvider
        /// builds its driver and reason paths on shippingUriOrder.
        /// </summary>
        public static string shippingUriMerchant = API.NewUrl + "shipping/" + VERSAO_1 + "merchants";
        public static string shippingUriOrder = API.NewUrl + "shipping/" + VERSAO_1 + "orders";
        public static string order = "orders";
        public static string deliveryAvailabilities = "deliveryAvailabilities";
        public static string latitude = "Latitude";
        public static string longitude = "Longitude";
        public static string requestDriver = "requestDriver";
        public static string acceptDeliveryAddress = "acceptDeliveryAddressChange";
        public static string deliveryAddressChangeRequest = "deliveryAddressChangeRequest";
        public static string denyDeliveryAddressChange = "denyDeliveryAddressChange";
        public static string userConfirmAddress = "userConfirmAddress";
        #endregion

        #region Propriedades
        public Guid? quoteId { get; set; }
        public ShippingCustomer customer { get; set; }
        public ShippingDelivery delivery { get; set; }
        public List<ShippingItem> items { get; set; }
        public ShippingPayment payments { get; set; }
        public ShippingMetadata metadata { get; set; }
        public ShippingAddress address { get; set; }
        public ShippingRequest()
        {
            customer = null;
            delivery = null;
            items = null;
            payments = null;
            metadata = null;
            address = null;
        }
        #endregion 

        /// <summary>
        /// Only quoteId is set; every section stays null.
        /// </summary>
        public ShippingRequest createPostRequestDriverOder(Guid quoteId)
        {
            return new ShippingRequest
            {
                quoteId = quoteId
            };
        }
        /// <summary>
        /// Copies references, not objects, so the new request shares its sections with the one
        /// passed in. quoteId, address and merchantId are not carried over.
        /// </summary>
        public ShippingRequest createPostRequestDriverMerchant(ShippingRequest request)
        {
            return new ShippingRequest
            {
                customer = request.customer,
                delivery = request.delivery,
                items = request.items,
                payments = request.payments,
                metadata = request.metadata
            };
        }

        public string merchantId { get; set; }
    }
}
