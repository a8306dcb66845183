// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Start: dotnet run --project stubs/Jaldafen.Server --urls http://127.0.0.1:5080
// One process answers the gRPC(-Web) calls and serves the Blazor WebAssembly client.
using Grpc.AspNetCore.Web;
using Jaldafen.Server;

var builder = WebApplication.CreateBuilder(args);

// Outside Development the client's files are served from the build output of the referenced
// client project too (Development does this by itself).
if (!builder.Environment.IsDevelopment())
{
    builder.WebHost.UseStaticWebAssets();
}

builder.Services.AddGrpc();
// The in-memory store, filled once from the seed file; tests reach it through the services
// (factory.Services.GetRequiredService<Store>()).
builder.Services.AddSingleton(_ => Store.Laden(Store.SeedPfad(builder.Environment.ContentRootPath, builder.Configuration)));

var app = builder.Build();

app.UseBlazorFrameworkFiles();
app.UseStaticFiles();
app.UseRouting();
app.UseGrpcWeb(new GrpcWebOptions { DefaultEnabled = true });

app.MapGrpcService<JaldafenService>();
app.MapFallbackToFile("index.html");

app.Run();

/// <summary>Entry point, public so tests can start the server with WebApplicationFactory.</summary>
public partial class Program { }
