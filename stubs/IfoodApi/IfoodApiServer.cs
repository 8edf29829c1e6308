// Stands in for the iFood merchant API: builds the loopback server, its sign-in check and its routes.
namespace IfoodApi
{
    public static class IfoodApiServer
    {
        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            var app = builder.Build();
            var authentication = new Authentication(app.Configuration);

            app.Use(async (context, next) =>
            {
                string path = context.Request.Path.Value;
                string bearer = context.Request.Headers.Authorization.ToString();
                if (path.StartsWith("/authentication/") || path.StartsWith("/oauth/") || path.StartsWith("/portal/") ||
                    (bearer.StartsWith("Bearer ") && authentication.isValid(bearer.Substring(7))))
                    await next(context);
                else
                    await Error(401, "Unauthorized", "Token de acesso inválido ou expirado").ExecuteAsync(context);
            });

            authentication.Map(app);
            new Merchants(app.Configuration).Map(app);
            new Catalogue(app.Configuration).Map(app);
            var orders = new Orders(app.Configuration);
            orders.Map(app);
            new Shipping(app.Configuration, orders).Map(app);
            return app;
        }

        public static IResult Error(int status, string code, string message) =>
            Results.Json(new { error = new { code, message } }, statusCode: status);

        /// <summary>
        /// This stub answers merchant routes only for the single id in Merchant:Id and gives 404
        /// for any other, whereas the real service serves each merchant the token is authorized
        /// for.
        /// </summary>
        public static RouteGroupBuilder MerchantGroup(WebApplication app, IConfiguration settings, string prefix) =>
            KnownGroup(app, prefix + "/merchants/{merchantId}", "merchantId", id => id == settings["Merchant:Id"], "Merchant não encontrado");

        public static RouteGroupBuilder KnownGroup(WebApplication app, string pattern, string key, Func<string, bool> known, string notFound) =>
            app.MapGroup(pattern).AddEndpointFilter(async (context, next) =>
                known(context.HttpContext.Request.RouteValues[key]?.ToString())
                    ? await next(context)
                    : Error(404, "NotFound", notFound));
    }
}
