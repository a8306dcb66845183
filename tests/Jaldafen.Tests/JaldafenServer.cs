using Bunit;
using Bunit.Rendering;
using Grpc.Net.Client;
using Grpc.Net.Client.Web;
using Jaldafen.Server;
using Microsoft.AspNetCore.Components;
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

/// <summary>
/// Renders a page inside a div: the pages open with a &lt;head&gt; element, and markup that starts with
/// one is parsed by bUnit as a whole document, leaving the body out of its nodes.
/// </summary>
internal static class Seiten
{
    public static IRenderedComponent<ContainerFragment> ImDiv<T>(BunitContext ctx, string? parameter = null, object? wert = null) where T : IComponent =>
        ctx.Render(b => { b.OpenElement(0, "div"); b.OpenComponent<T>(1); if (parameter != null) b.AddAttribute(2, parameter, wert); b.CloseComponent(); b.CloseElement(); });
}
