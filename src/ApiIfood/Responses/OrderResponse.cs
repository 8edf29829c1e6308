/*
 * Deserialized order returned by the API. The constructor gives every string, date, list and
 * nested object a non-null default, so a field missing from the JSON leaves an empty value rather
 * than null. The helper methods classify the order by comparing orderTiming or orderType with the
 * Description text of the nested enums.
 */
using ApiIfood.Responses.Order;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Util.Extensions;

namespace ApiIfood.Responses {

    [JsonObject(MemberSerialization.OptOut)]
    public class OrderResponse : BaseResponse {
        public OrderResponse() {
            // new Guid() equals Guid.Empty, which marks an order whose id was not supplied.
            this.id = new Guid();
            this.displayId = this.orderType = this.orderTiming = this.salesChannel = this.category = this.extraInfo = string.Empty;
            this.createdAt = this.preparationStartDateTime = Util.Tool.getDefaultDateTime();
            this.isTest = false;
            this.merchant = new OrderMerchant();
            this.customer = new OrderCustomer();
            this.items = new List<OrderItem>();
            this.benefits = new List<OrderBenefit>();
            this.additionalFees = new List<OrderAdditionalFees>();
            this.total = new OrderTotal();
            this.payments = new OrderPayment();
            this.picking = new OrderPicking();
            this.delivery = new OrderDelivery();
            this.deliveryAddress = new OrderAddress();
            this.takeout = new OrderTakeout();
            this.dineIn = new OrderDineIn();
            this.indoor = new OrderIndoor();
            this.schedule = new OrderSchedule();
        }

        public Guid id { get; set; }

        public string displayId { get; set; }

        public string orderType { get; set; }

        public string orderTiming { get; set; }

        public string salesChannel { get; set; }

        public string category { get; set; }

        public DateTime createdAt { get; set; }

        public DateTime preparationStartDateTime { get; set; }

        public bool isTest { get; set; }

        public string extraInfo { get; set; }

        public OrderMerchant merchant { get; set; }

        public OrderCustomer customer { get; set; }

        public List<OrderItem> items { get; set; }

        public List<OrderBenefit> benefits { get; set; }

        public List<OrderAdditionalFees> additionalFees { get; set; }

        public OrderTotal total { get; set; }

        public OrderPayment payments { get; set; }

        public OrderPicking picking { get; set; }

        public OrderDelivery delivery { get; set; }

        public OrderAddress deliveryAddress { get; set; }

        public OrderTakeout takeout { get; set; }

        public OrderDineIn dineIn { get; set; }

        public OrderIndoor indoor { get; set; }

        public OrderSchedule schedule { get; set; }

        /// <summary>
        /// The comparisons are exact and case-sensitive. For example, "SCHEDULED" matches
        /// Scheduled, but "scheduled" does not.
        /// </summary>
        public bool isScheduled() => this.orderTiming.Equals(OrderTiming.Scheduled.toStringDescription());

        public bool isImmediate() => this.orderTiming.Equals(OrderTiming.Immediate.toStringDescription());

        public bool isIndoor() => this.orderType.Equals(OrderType.INDOOR.toStringDescription());

        /// <summary>
        /// Each Description holds the exact string that the classification helpers compare against.
        /// </summary>
        public enum OrderType {
            [Description("DELIVERY")] DELIVERY,
            [Description("INDOOR")] INDOOR,
            [Description("TAKEOUT")] TAKEOUT
        }

        public enum OrderTiming {
            [Description("IMMEDIATE")] Immediate,
            [Description("SCHEDULED")] Scheduled
        }
    }
}
