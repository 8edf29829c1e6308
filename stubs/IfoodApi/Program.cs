// Stands in for the iFood merchant API (merchant-api and pos-api) on loopback: start it with
// dotnet run --project stubs/IfoodApi -- --urls http://127.0.0.1:5080
IfoodApi.IfoodApiServer.Create(args).Run();
