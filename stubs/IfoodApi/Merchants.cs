// Stands in for the iFood merchant API's merchant routes: the merchant list, its status and its interruptions.
using System.Collections.Concurrent;

namespace IfoodApi
{
    public class Merchants
    {
        public class Interruption
        {
            public Guid id { get; set; }
            public string description { get; set; }
            public DateTime start { get; set; }
            public DateTime end { get; set; }
        }

        private readonly IConfiguration settings;
        private readonly ConcurrentDictionary<Guid, Interruption> interruptions = new();

        public Merchants(IConfiguration settings)
        {
            this.settings = settings;
        }

        public void Map(WebApplication app)
        {
            app.MapGet("/merchant/v1.0/merchants", () => new[]
            {
                new { id = settings["Merchant:Id"], name = settings["Merchant:Name"], corporateName = settings["Merchant:CorporateName"] }
            });

            var merchant = IfoodApiServer.MerchantGroup(app, settings, "/merchant/v1.0");

            merchant.MapGet("/status", () =>
            {
                // Open or closed here depends only on a running interruption, with no opening
                // hours, unlike the real service, whose status also reflects the merchant's
                // opening hours.
                var interruption = interruptions.Values.FirstOrDefault(i => i.start <= DateTime.Now && DateTime.Now < i.end);
                var message = interruption == null
                    ? new { title = "Loja aberta", subtitle = string.Empty, description = string.Empty }
                    : new { title = "Loja fechada", subtitle = "Interrupção até " + interruption.end.ToString("HH:mm"), description = interruption.description };
                var validations = interruption == null
                    ? new object[0]
                    : new object[] { new { id = "during.interruption", code = "during.interruption", state = "CLOSED", message } };
                return new[]
                {
                    new { operation = "DELIVERY", salesChannel = "IFOOD", available = interruption == null, state = interruption == null ? "OK" : "CLOSED", message, validations }
                };
            });

            merchant.MapPost("/interruptions", async (HttpRequest request) =>
            {
                var interruption = await request.ReadFromJsonAsync<Interruption>();
                interruption.id = Guid.NewGuid();
                interruptions[interruption.id] = interruption;
                return Results.Json(interruption, statusCode: 201);
            });

            merchant.MapGet("/interruptions", () => interruptions.Values);

            merchant.MapDelete("/interruptions/{interruptionId}", (Guid interruptionId) =>
                interruptions.TryRemove(interruptionId, out _)
                    ? Results.NoContent()
                    : IfoodApiServer.Error(404, "NotFound", "Interrupção não encontrada"));
        }
    }
}
