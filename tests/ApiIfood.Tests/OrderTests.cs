/*
 * Each test starts from a new order. The constructor sends a driver request for one customer, one
 * item, a delivery fee, set coordinates and two payments, and keeps the returned id. Tests then
 * poll events filtered to that id, read the order's details, run status, cancellation and
 * address-change calls, and request delivery quotes. Expected event lists compare in order and
 * begin with the PLC event from creation.
 */
using ApiIfood.Providers;
using ApiIfood.Requests;
using ApiIfood.Requests.Shipping;
using Entity;
using Entity.Models.View.GoogleApiViewModels;
using Entity.Models.View.IfoodViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ApiIfood.Tests
{
    public class OrderTests
    {
        /// <summary>
        /// Set once in the constructor for every test instance.
        /// </summary>
        private readonly Guid orderId;

        public OrderTests()
        {
            StandIn.SignIn();
            var endereco = new EnderecoPessoa { Cep = "01310100", Numero = "1000", Logradouro = "Avenida Paulista", Bairro = "Bela Vista", Cidade = "São Paulo", Uf = "SP" };
            var address = ShippingAddress.getDeliveryAddress(endereco);
            // The coordinates are set by hand after getDeliveryAddress; quoting by order uses
            // them, and a later test expects them nearer the merchant than the "near" point.
            address.coordinates.latitude = -23.5640;
            address.coordinates.longitude = -46.6527;
            var request = new ShippingRequest
            {
                customer = new ShippingCustomer { name = "Maria", phone = ShippingPhone.getCustomerPhone("11987654321") },
                delivery = new ShippingDelivery { merchantFee = 7.5M, deliveryAddress = address },
                items = new List<ShippingItem> { new ShippingItem { name = "Pizza", externalCode = "P1", quantity = 2, unitPrice = 40M, price = 80M, totalPrice = 80M } },
                payments = new ShippingPayment()
            };
            // Online 50 plus offline 37.5 adds up to 87.5; the detail test expects 50 as prepaid
            // and 37.5 as pending.
            request.payments.methods.Add(new ShippingMethod { method = "CREDIT", type = "ONLINE", value = 50M });
            request.payments.methods.Add(new ShippingMethod { method = "CASH", type = "OFFLINE", value = 37.5M, cash = new ShippingCash { changeFor = 50M } });

            var driver = new ShippingProvider().postRequestDriverMerchant(new ShippingRequest().createPostRequestDriverMerchant(request));
            Assert.NotEmpty(driver.trackingUrl);
            orderId = driver.id;
        }

        /// <summary>
        /// Keeps only this order's event codes, in the order polling returns them.
        /// </summary>
        private List<string> Events() => new PollingProvider().getPolling(new PollingRequest())
            .Where(e => e.orderId == orderId.ToString()).Select(e => e.code).ToList();

        [Fact]
        public void PlacedEventPolledUntilAcknowledged()
        {
            var placed = Assert.Single(new PollingProvider().getPolling(new PollingRequest()), e => e.orderId == orderId.ToString());
            Assert.Equal(("PLC", "PLACED"), (placed.code, placed.fullCode));

            new AcknowledgmentProvider().postAcknowledgment(new AcknowledgmentRequest().createRequest(new List<Guid> { placed.id }));
            // Once acknowledged, the placed event is no longer polled for this order.
            Assert.Empty(Events());
        }

        [Fact]
        public void OrderDetailsCarryCustomerItemsTotalAndPayment()
        {
            var order = new OrderProvider().get(orderId.ToString());

            Assert.True(order.isImmediate());
            // The expected number is the sent phone without its first two digits.
            Assert.Equal(("Maria", "987654321"), (order.customer.name, order.customer.phone.number));
            Assert.Equal(("Pizza", 2), (order.items.Single().name, order.items.Single().quantity));
            Assert.Equal((80M, 7.5M, 87.5M), (order.total.subTotal, order.total.deliveryFee, order.total.orderAmount));
            Assert.Equal((50M, 37.5M), (order.payments.prepaid, order.payments.pending));
            Assert.True(order.payments.methods[0].isCreditOnline());
            Assert.True(order.payments.methods[1].isCashOffline());
            Assert.Equal(50M, order.payments.methods[1].cash.changeFor);
            Assert.Equal("Avenida Paulista", order.delivery.deliveryAddress.streetName);
        }

        [Fact]
        public void StatusActionsShowTheirEvents()
        {
            var provider = new OrderProvider();
            provider.postConfirmation(orderId.ToString());
            provider.postDispatch(orderId.ToString());
            provider.postReadyToDeliver(orderId.ToString());

            // Each action adds one event after PLC, in call order.
            Assert.Equal(new[] { "PLC", "CFM", "DSP", "RTP" }, Events());
        }

        [Fact]
        public void CancellationWithAReasonAndOfTheDriverRequest()
        {
            var provider = new CancellationProvider();
            var reason = provider.getCancellationReasonsResponse(orderId.ToString()).First();
            var cancellation = new CancellationRequest().createRequest(new CancellationViewModel { cancelCodeId = reason.cancelCodeId, description = reason.description });

            provider.postCancellationRequest(cancellation, orderId.ToString());
            // An unknown cancel code must give HTTP 400 and add no event, as the final list shows
            // only two CAN events.
            var error = Assert.Throws<APIRequestException>(() => provider.postCancellationRequest(
                new CancellationRequest().createRequest(new CancellationViewModel { cancelCodeId = "999", description = "?" }), orderId.ToString()));
            Assert.Equal(400, error.HTTPStatusCode);
            provider.postCancelOrderForRequestDriver(cancellation, orderId.ToString());
            provider.postCancelRequestDriver(orderId.ToString());

            Assert.Equal(new[] { "PLC", "CAN", "CAN", "RDC" }, Events());
        }

        [Fact]
        public void QuotesGrowWithDistanceAndStopAtTheRadius()
        {
            var provider = new ShippingProvider();
            var near = provider.getDeliveryAvailabilitiesUsingMerchant(new LocationViewModel { Lat = -23.5614, Lng = -46.6459 });
            var byOrder = provider.getDeliveryAvailabilitiesUsingOrder(orderId.ToString());

            // The near point must be between 1,000 and 1,040 m from the merchant.
            Assert.InRange(near.distance, 1000, 1040);
            // The order's address is nearer than the near point, so both its distance and its fee
            // must be smaller.
            Assert.True(byOrder.distance > 0 && byOrder.distance < near.distance);
            Assert.True(byOrder.quote.netValue > 0 && byOrder.quote.netValue < near.quote.netValue);
            Assert.NotEqual(Guid.Empty, near.id);

            // A point far outside the delivery radius must be refused with the out-of-area
            // message.
            var error = Assert.Throws<APIRequestException>(() => provider.getDeliveryAvailabilitiesUsingMerchant(new LocationViewModel { Lat = -22.9068, Lng = -43.1729 }));
            Assert.Contains("fora da área de entrega", error.Message);
        }

        [Fact]
        public void DriverRequestAndAddressChangeAnswersShowTheirEvents()
        {
            var provider = new ShippingProvider();
            var quote = provider.getDeliveryAvailabilitiesUsingOrder(orderId.ToString());

            // The driver request reuses the id of the quote just taken for the order.
            provider.postRequestDriverOrder(orderId.ToString(), new ShippingRequest().createPostRequestDriverOder(quote.id));
            provider.postAcceptDeliveryAddressChange(orderId.ToString());
            provider.postDenyDeliveryAddressChange(orderId.ToString());

            // The driver request and both address-change answers each add one event, in call
            // order.
            Assert.Equal(new[] { "PLC", "RDR", "ADA", "ADD" }, Events());
        }
    }
}
