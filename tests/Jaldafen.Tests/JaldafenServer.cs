using Bunit;
using Grpc.Net.Client;
using Grpc.Net.Client.Web;
using Jaldafen.Server;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using OfosProto;

// The pages share static state (Translator.Translations) and wait on renders: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Jaldafen.Tests;

/// <summary>
/// The backend stand-in in process, with its seed; mails go to a folder of the test's own.
/// </summary>
public sealed class JaldafenServer : WebApplicationFactory<Program>
{
    public string MailOrdner { get; } = Directory.CreateTempSubdirectory("jaldafen-mails").FullName;

    public Store Store => Services.GetRequiredService<Store>();

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseEnvironment("Development");
    }

    public OfosGrpcService.OfosGrpcServiceClient GrpcClient()
    {
        Store.Einstellungen.MailPickupDirectory = MailOrdner;
        var channel = GrpcChannel.ForAddress(Server.BaseAddress, new GrpcChannelOptions
        {
            HttpHandler = new GrpcWebHandler(GrpcWebMode.GrpcWeb, Server.CreateHandler())
        });
        return new OfosGrpcService.OfosGrpcServiceClient(channel);
    }

    /// <summary>
    /// A bUnit context with the client's own registrations, its gRPC client talking to this server.
    /// </summary>
    public BunitContext Kontext()
    {
        Store.Einstellungen.MailPickupDirectory = MailOrdner;
        BunitContext.DefaultWaitTimeout = TimeSpan.FromSeconds(15);
        var ctx = new BunitContext();
        ctx.JSInterop.Mode = JSRuntimeMode.Loose;
        Jaldafen.Client.Program.AddJaldafenServices(ctx.Services, Server.BaseAddress, Server.CreateHandler());
        return ctx;
    }

    public async Task<string> Anmelden(OfosGrpcService.OfosGrpcServiceClient client, string login, string passwort)
    {
        LoginResponse antwort = await client.LoginToServerAsync(new LoginRequest { Login = login, Password = passwort });
        Assert.True(antwort.Success, antwort.Message);
        return antwort.Token;
    }
}
