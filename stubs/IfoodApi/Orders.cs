// Stands in for the iFood merchant API's order routes: the orders, their events (polling and acknowledgment),
// their status actions and their cancellation, kept in memory.
using System.Collections.Concurrent;
using System.Text.Json.Nodes;

namespace IfoodApi
{
    public class Orders
    {
        public class Event
        {
            public Guid id { get; set; }
            public string code { get; set; }
            public string fullCode { get; set; }
            public string orderId { get; set; }
            public DateTime createdAt { get; set; }
        }

        public record Reason(string cancelCodeId, string description);

        private static readonly Dictionary<string, (string code, string fullCode)> Actions = new()
        {
            ["confirm"] = ("CFM", "CONFIRMED"),
            ["dispatch"] = ("DSP", "DISPATCHED"),
            ["readyToPickup"] = ("RTP", "READY_TO_PICKUP"),
            ["requestDriver"] = ("RDR", "REQUEST_DRIVER"),
            ["cancelRequestDriver"] = ("RDC", "REQUEST_DRIVER_CANCELLED"),
            ["acceptDeliveryAddressChange"] = ("ADA", "DELIVERY_ADDRESS_CHANGE_ACCEPTED"),
            ["denyDeliveryAddressChange"] = ("ADD", "DELIVERY_ADDRESS_CHANGE_DENIED")
        };

        private readonly IConfiguration settings;
        private readonly ConcurrentDictionary<Guid, Event> events = new();
        public ConcurrentDictionary<Guid, JsonObject> kept { get; } = new();

        public Orders(IConfiguration settings)
        {
            this.settings = settings;
        }

        public void Map(WebApplication app)
        {
            // The stub always answers 200 with an array, empty when no event is pending. iFood
            // answers 204 with no body in that case.
            app.MapGet("/order/v1.0/events:polling", () => events.Values.OrderBy(e => e.createdAt));
            app.MapPost("/order/v1.0/events/acknowledgment", (List<Event> acknowledged) =>
            {
                acknowledged.ForEach(e => events.TryRemove(e.id, out _));
                return Results.Accepted();
            });

            var order = OrderGroup(app, "/order/v1.0");
            order.MapGet("", (Guid orderId) => kept[orderId]);
            order.MapPost("/{action}", (Guid orderId, string action) => Act(orderId, action));
            order.MapPost("/requestCancellation", (Guid orderId, JsonObject cancellation) => Cancel(orderId, cancellation));

            var shipping = OrderGroup(app, "/shipping/v1.0");
            shipping.MapGet("/cancellationReasons", () => Reasons());
            shipping.MapPost("/cancel", (Guid orderId, JsonObject cancellation) => Cancel(orderId, cancellation));
            shipping.MapPost("/{action}", (Guid orderId, string action) => Act(orderId, action));
        }

        public RouteGroupBuilder OrderGroup(WebApplication app, string prefix) =>
            IfoodApiServer.KnownGroup(app, prefix + "/orders/{orderId}", "orderId",
                orderId => Guid.TryParse(orderId, out Guid id) && kept.ContainsKey(id), "Pedido não encontrado");

        public void AddEvent(Guid orderId, string code, string fullCode)
        {
            var added = new Event { id = Guid.NewGuid(), code = code, fullCode = fullCode, orderId = orderId.ToString(), createdAt = DateTime.Now };
            events[added.id] = added;
        }

        private IResult Act(Guid orderId, string action)
        {
            if (!Actions.TryGetValue(action, out var status))
                return IfoodApiServer.Error(404, "NotFound", "Ação desconhecida: " + action);
            AddEvent(orderId, status.code, status.fullCode);
            return Results.Accepted();
        }

        private IResult Cancel(Guid orderId, JsonObject cancellation)
        {
            string code = cancellation["cancellationCode"]?.ToString();
            if (!Reasons().Any(reason => reason.cancelCodeId == code))
                return IfoodApiServer.Error(400, "BadRequest", "Código de cancelamento inválido: " + code);
            // A valid code cancels at once with a CANCELLED event. In iFood this call only
            // requests the cancellation, and its outcome, which can be a failure, arrives later as
            // events.
            AddEvent(orderId, "CAN", "CANCELLED");
            return Results.Accepted();
        }

        private IEnumerable<Reason> Reasons() =>
            settings.GetSection("CancellationReasons").GetChildren().Select(reason => new Reason(reason["cancelCodeId"], reason["description"]));
    }
}
