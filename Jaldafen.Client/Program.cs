/*
 * Starts the WebAssembly client: Main builds the host, mounts App into the #app element and
 * HeadOutlet after the head element, then registers services through AddJaldafenServices before
 * running. Main passes the host's own base address and a plain HttpClientHandler, but both are
 * parameters, so other callers can register the same services with another address or handler.
 */
using Grpc.Net.Client;
using Grpc.Net.Client.Web;
using Jaldafen.Client.Services;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using OfosProto;
using Tewr.Blazor.FileReader;

namespace Jaldafen.Client;

public class Program
{
    public static async Task Main(string[] args)
    {
        var builder = WebAssemblyHostBuilder.CreateDefault(args);
        builder.RootComponents.Add<App>("#app");
        builder.RootComponents.Add<HeadOutlet>("head::after");
        AddJaldafenServices(builder.Services, new Uri(builder.HostEnvironment.BaseAddress), new HttpClientHandler());
        await builder.Build().RunAsync();
    }

    /// <summary>
    /// Registers what the pages inject; the gRPC-Web client talks to the host the client came from.
    /// </summary>
    public static void AddJaldafenServices(IServiceCollection services, Uri backend, HttpMessageHandler handler)
    {
        services.AddSingleton<AppData>();
        services.AddSingleton<ViewOptionService>();
        services.AddFileReaderService();
        // The DI container runs this factory once, on the first request for the client, and then
        // keeps the result, so every page shares one channel and one handler.
        services.AddSingleton(_ =>
        {
            var channel = GrpcChannel.ForAddress(backend, new GrpcChannelOptions
            {
                HttpHandler = new GrpcWebHandler(GrpcWebMode.GrpcWeb, handler)
            });
            return new OfosGrpcService.OfosGrpcServiceClient(channel);
        });
    }
}
