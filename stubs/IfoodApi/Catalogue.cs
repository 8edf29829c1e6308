// Stands in for the iFood merchant API's catalogue routes: categories, skus, option groups and their links, kept in memory.
using System.Collections.Concurrent;
using System.Text.Json;

namespace IfoodApi
{
    public class Catalogue
    {
        public class Price
        {
            public decimal originalValue { get; set; }
            public bool promotional { get; set; }
            public decimal value { get; set; }
        }

        public class Entry
        {
            public string id { get; set; }
            public string externalCode { get; set; }
        }

        public class Sku : Entry
        {
            public string name { get; set; }
            public string description { get; set; }
            public string availability { get; set; }
            public string status { get; set; }
            public Price price { get; set; }
            public string image { get; set; }
        }

        public class Group : Entry
        {
            public string name { get; set; }
            public string availability { get; set; }
            public int order { get; set; }
            public string template { get; set; }
            public int sequence { get; set; }
            public int maxQuantity { get; set; }
            public List<string> skuCodes { get; } = new();
        }

        private static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);
        private readonly IConfiguration settings;
        /// <summary>
        /// All catalogue data lives in these in-memory dictionaries, so a restart of this stub
        /// empties it, unlike the real service, which keeps the catalogue between sessions.
        /// </summary>
        private readonly ConcurrentDictionary<string, Group> categories = new();
        private readonly ConcurrentDictionary<string, Sku> skus = new();
        private readonly ConcurrentDictionary<string, Group> optionGroups = new();
        private readonly ConcurrentDictionary<string, List<string>> skuOptionGroups = new();

        public Catalogue(IConfiguration settings)
        {
            this.settings = settings;
        }

        public void Map(WebApplication app)
        {
            app.MapPost("/v1.0/categories", (Group category) => Create(categories, category, "Categoria"));
            app.MapPut("/v1.0/categories", (Group category) => Update(categories, category.externalCode, "Categoria", found =>
            {
                found.name = category.name;
                found.availability = category.availability;
            }));
            app.MapPost("/v1.0/categories/{externalCode}/skus:link", (string externalCode, Group link) => Link(categories, externalCode, link.externalCode, true));
            app.MapPost("/v1.0/categories/{externalCode}/skus:unlink", (string externalCode, Group link) => Link(categories, externalCode, link.externalCode, false));

            app.MapPost("/v1.0/skus", async (HttpRequest request) => Create(skus, await ReadSku(request), "Sku"));
            app.MapMethods("/v1.0/skus/{externalCode}", new[] { "PATCH" }, async (string externalCode, HttpRequest request) =>
            {
                var sku = await ReadSku(request);
                var file = request.Form.Files["file"];
                return Update(skus, externalCode, "Sku", found =>
                {
                    found.name = sku.name;
                    found.description = sku.description;
                    found.price = sku.price;
                    // Only the uploaded file's name is kept as the image and its bytes are never
                    // stored, unlike the real service, which stores the uploaded image.
                    found.image = file?.FileName ?? found.image;
                });
            });
            app.MapPost("/v1.0/skus/{externalCode}/option-groups:link", (string externalCode, Group link) =>
                !skus.ContainsKey(externalCode) ? NotFound("Sku") :
                !optionGroups.ContainsKey(link.externalCode ?? string.Empty) ? NotFound("Grupo de opções") :
                Linked(skuOptionGroups.GetOrAdd(externalCode, _ => new List<string>()), link.externalCode, true));

            app.MapPost("/v1.0/option-groups", (Group optionGroup) => Create(optionGroups, optionGroup, "Grupo de opções"));
            app.MapPut("/v1.0/option-groups/{externalCode}", (string externalCode, Group optionGroup) => Update(optionGroups, externalCode, "Grupo de opções", found =>
            {
                found.name = optionGroup.name;
                found.sequence = optionGroup.sequence;
                found.maxQuantity = optionGroup.maxQuantity;
            }));
            app.MapPost("/v1.0/option-groups/{externalCode}/skus:link", (string externalCode, Group link) => Link(optionGroups, externalCode, link.externalCode, true));

            var merchant = IfoodApiServer.MerchantGroup(app, settings, "/merchant/v1.0");
            merchant.MapGet("/menus/categories", () => categories.Values.Select(WithSkus));
            merchant.MapGet("/menus/categories/{externalCode}", (string externalCode) =>
                categories.TryGetValue(externalCode, out var category) ? Results.Json(WithSkus(category)) : NotFound("Categoria"));
            merchant.MapMethods("/skus/{externalCode}", new[] { "PATCH" }, (string externalCode, Sku status) =>
                Update(skus, externalCode, "Sku", found => found.status = status.status));
            merchant.MapGet("/skus/{externalCode}/option_groups", (string externalCode) =>
                !skus.ContainsKey(externalCode) ? NotFound("Sku") :
                Results.Json(skuOptionGroups.GetOrAdd(externalCode, _ => new List<string>()).Select(code => WithSkus(optionGroups[code]))));
        }

        private static async Task<Sku> ReadSku(HttpRequest request) =>
            JsonSerializer.Deserialize<Sku>((await request.ReadFormAsync())["sku"].ToString(), Json);

        private static IResult Create<T>(ConcurrentDictionary<string, T> items, T item, string what) where T : Entry
        {
            item.id = Guid.NewGuid().ToString();
            return items.TryAdd(item.externalCode ?? string.Empty, item)
                ? Results.Json(item, statusCode: 201)
                : IfoodApiServer.Error(409, "Conflict", what + " já existe: " + item.externalCode);
        }

        private static IResult Update<T>(ConcurrentDictionary<string, T> items, string externalCode, string what, Action<T> change)
        {
            if (!items.TryGetValue(externalCode ?? string.Empty, out T found))
                return NotFound(what);
            change(found);
            return Results.Json(found);
        }

        private IResult Link(ConcurrentDictionary<string, Group> groups, string externalCode, string skuCode, bool link) =>
            !groups.TryGetValue(externalCode, out var group) ? NotFound("Categoria ou grupo de opções") :
            !skus.ContainsKey(skuCode ?? string.Empty) ? NotFound("Sku") :
            Linked(group.skuCodes, skuCode, link);

        private static IResult Linked(List<string> codes, string code, bool link)
        {
            lock (codes)
            {
                codes.Remove(code);
                if (link)
                    codes.Add(code);
            }
            return Results.Json(new { });
        }

        private object WithSkus(Group group) => new
        {
            group.id, group.externalCode, group.name, group.availability, group.order, group.template, group.sequence, group.maxQuantity,
            skus = group.skuCodes.Select(code => skus[code])
        };

        private static IResult NotFound(string what) => IfoodApiServer.Error(404, "NotFound", what + " não encontrado");
    }
}
