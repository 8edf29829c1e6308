// Stands in for the iFood merchant API's shipping routes: a driver requested for the merchant's own order,
// which the stand-in keeps as an order, and delivery quotes computed from the distance to the merchant.
using System.Text.Json.Nodes;

namespace IfoodApi
{
    public class Shipping
    {
        private readonly IConfiguration settings;
        private readonly Orders orders;

        public Shipping(IConfiguration settings, Orders orders)
        {
            this.settings = settings;
            this.orders = orders;
        }

        public void Map(WebApplication app)
        {
            var merchant = IfoodApiServer.MerchantGroup(app, settings, "/shipping/v1.0");
            merchant.MapPost("/orders", (HttpRequest request, JsonObject shipping) =>
            {
                var order = NewOrder(shipping);
                Guid id = (Guid)order["id"];
                orders.kept[id] = order;
                orders.AddEvent(id, "PLC", "PLACED");
                return Results.Json(new { id, trackingUrl = $"{request.Scheme}://{request.Host}/tracking/{id}" }, statusCode: 201);
            });
            merchant.MapGet("/deliveryAvailabilities", (double latitude, double longitude) => Quote(latitude, longitude));

            orders.OrderGroup(app, "/shipping/v1.0").MapGet("/deliveryAvailabilities", (Guid orderId) =>
            {
                var coordinates = orders.kept[orderId]["delivery"]["deliveryAddress"]?["coordinates"];
                return Quote((double?)coordinates?["latitude"] ?? 0, (double?)coordinates?["longitude"] ?? 0);
            });
        }

        private JsonObject NewOrder(JsonObject shipping)
        {
            var items = shipping["items"]?.AsArray() ?? new JsonArray();
            var methods = shipping["payments"]?["methods"]?.AsArray() ?? new JsonArray();
            decimal subTotal = items.Sum(item => (decimal?)item["totalPrice"] ?? 0);
            decimal deliveryFee = (decimal?)shipping["delivery"]?["merchantFee"] ?? 0;
            Func<bool, decimal> paid = online => methods.Where(m => ((string)m["type"] == "ONLINE") == online).Sum(m => (decimal?)m["value"] ?? 0);
            Guid id = Guid.NewGuid();
            return new JsonObject
            {
                ["id"] = id,
                ["displayId"] = id.ToString().Substring(0, 4),
                ["orderType"] = "DELIVERY",
                ["orderTiming"] = "IMMEDIATE",
                ["salesChannel"] = "POS",
                ["createdAt"] = DateTime.Now,
                ["merchant"] = new JsonObject { ["id"] = settings["Merchant:Id"], ["name"] = settings["Merchant:Name"] },
                ["customer"] = shipping["customer"]?.DeepClone(),
                ["items"] = items.DeepClone(),
                ["payments"] = new JsonObject { ["prepaid"] = paid(true), ["pending"] = paid(false), ["methods"] = methods.DeepClone() },
                ["delivery"] = new JsonObject { ["mode"] = "DEFAULT", ["deliveredBy"] = "IFOOD", ["deliveryAddress"] = shipping["delivery"]?["deliveryAddress"]?.DeepClone() },
                ["total"] = new JsonObject { ["subTotal"] = subTotal, ["deliveryFee"] = deliveryFee, ["orderAmount"] = subTotal + deliveryFee }
            };
        }

        private IResult Quote(double latitude, double longitude)
        {
            int distance = (int)Math.Round(Distance(settings.GetValue<double>("Merchant:Latitude"), settings.GetValue<double>("Merchant:Longitude"), latitude, longitude));
            int radius = settings.GetValue<int>("DeliveryRadius");
            if (distance > radius)
                return IfoodApiServer.Error(400, "BadRequest", $"Endereço fora da área de entrega: {distance} m, o raio é de {radius} m");

            // A fixed formula replaces the service's own pricing, with a haversine distance
            // rounded to metres. At 1,020 m the fee is 5 + 1.53 = 6.53, and integer division gives
            // 10 + 3 = 13 minutes, so deliveryTime runs from 780 to 1,380 seconds.
            decimal fee = Math.Round(5M + 1.5M * distance / 1000M, 2);
            int minutes = 10 + 3 * distance / 1000;
            return Results.Json(new
            {
                id = Guid.NewGuid(),
                distance,
                createdAt = DateTime.Now,
                expirationAt = DateTime.Now.AddMinutes(5),
                deliveryTime = new { min = minutes * 60, max = (minutes + 10) * 60 },
                quote = new { grossValue = fee, discount = 0M, raise = 0M, netValue = fee }
            });
        }

        private static double Distance(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            double radians = Math.PI / 180, dLatitude = (latitude2 - latitude1) * radians, dLongitude = (longitude2 - longitude1) * radians;
            double a = Math.Pow(Math.Sin(dLatitude / 2), 2) + Math.Cos(latitude1 * radians) * Math.Cos(latitude2 * radians) * Math.Pow(Math.Sin(dLongitude / 2), 2);
            return 2 * 6371000 * Math.Asin(Math.Sqrt(a));
        }
    }
}
