/*
 * Drives the settings page and the e-mail text page in a bUnit context wired to an in-process
 * server, and calls the gRPC service directly for the access rules behind them. Page tests log in
 * through Seite, render the page, and act on inputs and buttons found by caption or text. They
 * then check both the markup and the server's Store, where saved values must end up. Each test
 * creates its own JaldafenServer, so the store and the mail folder start fresh every time. Direct
 * gRPC tests log in through Anmelden and check what a customer or an admin may read or write.
 */
using AngleSharp.Dom;
using Bunit;
using DevExpress.Blazor;
using Jaldafen.Client.Pages;
using Jaldafen.Client.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using OfosProto;

namespace Jaldafen.Tests;

/// <summary>
/// General settings and e-mail texts through the real pages, and the rules of the
/// backend stand-in they rest on.
/// </summary>
public class EinstellungenTests
{
    [Fact]
    public async Task EinstellungenLesenSpeichernUndAbbrechen()
    {
        using var server = new JaldafenServer();
        using var ctx = await Seite(server, "admin");
        var cut = ctx.Render<Einstellungen>();
        // WaitForAssertion retries until the load has finished; the seeded sender name shows that
        // the read worked.
        cut.WaitForAssertion(() => Assert.Equal("Jaldafen Gewürzhandel", Feld(cut, "Absender-Name").GetAttribute("value")));

        await ShopTests.Tun(cut, () => Feld(cut, "Absender-Name"), e => e.Change("Jaldafen Test"));
        await ShopTests.Tun(cut, () => Feld(cut, "Port"), e => e.Change("2525"));
        await ShopTests.Tun(cut, () => Knopf(cut, "Speichern"), e => e.Click());
        // the page saves without rendering again: wait on the store
        for (int i = 0; i < 150 && server.Store.Einstellungen.SmtpPort != 2525; i++) await Task.Delay(100);
        // The name is changed once more, but Abbrechen must discard that edit and leave the page.
        await ShopTests.Tun(cut, () => Feld(cut, "Absender-Name"), e => e.Change("Verworfen"));
        await ShopTests.Tun(cut, () => Knopf(cut, "Abbrechen"), e => e.Click());

        // The store holds the saved name and port, not Verworfen, so cancelling wrote nothing; the
        // page has moved on to /stammdaten.
        Assert.Equal(("Jaldafen Test", 2525), (server.Store.Einstellungen.SenderFriendlyname, server.Store.Einstellungen.SmtpPort));
        Assert.EndsWith("/stammdaten", ctx.Services.GetRequiredService<NavigationManager>().Uri);
    }

    [Fact]
    public async Task Einstellungen_FehlerDesServersStehtImPopup()
    {
        using var server = new JaldafenServer();
        using var ctx = await Seite(server, "admin");
        var cut = ctx.Render<Einstellungen>();
        // The server rejects port 0, so the save must fail and report its message.
        await ShopTests.Tun(cut, () => Feld(cut, "Port"), e => e.Change("0"));
        await ShopTests.Tun(cut, () => Knopf(cut, "Speichern"), e => e.Click());
        // no success message while the save runs or after it failed
        Assert.DoesNotContain("Daten gespeichert.", cut.FindComponent<DxPopup>().Markup);

        // The server's error text must reach the popup, and the store keeps the seeded port 25, so
        // nothing was written.
        cut.WaitForAssertion(() => Assert.Contains("Der Port muss", cut.FindComponent<DxPopup>().Markup));
        Assert.Equal(25, server.Store.Einstellungen.SmtpPort);
    }

    [Fact]
    public async Task Einstellungen_OhneAdministratorZurLandingPage_OhneZuLesen()
    {
        using var server = new JaldafenServer();
        using var ctx = await Seite(server, "kunde");
        var cut = ctx.Render<Einstellungen>();

        // For a customer the page must not read the settings: the spinner ends, no error is set,
        // and the browser goes to the LandingPage.
        cut.WaitForAssertion(() => Assert.False(cut.Instance.ShowSpinner));
        Assert.Equal(string.Empty, cut.Instance.Fehlertext);
        Assert.EndsWith("/LandingPage", ctx.Services.GetRequiredService<NavigationManager>().Uri);
    }

    [Fact]
    public async Task ReadCachedData_GibtDasMailPasswortNichtInDenBrowser()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        // A known password is put into the store, so that a blank in the cache answer cannot come
        // from an empty setting.
        server.Store.Einstellungen.MailPassword = "geheim";
        string kunde = await server.Anmelden(client, "kunde", "kunde");
        string admin = await server.Anmelden(client, "admin", "admin");

        // The cache is read with the customer token; the call must succeed yet carry an empty
        // MailPassword.
        ReadCachedDataResponse cache = await client.ReadCachedDataAsync(new ReadCachedDataRequest { Token = kunde });

        Assert.True(cache.Success, cache.Message);
        Assert.Equal(string.Empty, cache.Settings.MailPassword);
        // The admin's direct read still returns the password, so only the cache answer blanks it.
        Assert.Equal("geheim", (await client.ReadSettingsAsync(new ReadSettingsRequest { Token = admin })).Settings.MailPassword);
    }

    [Fact]
    public async Task EmailTexteListenUndAendern()
    {
        using var server = new JaldafenServer();
        using var ctx = await Seite(server, "admin");
        var cut = ctx.Render<EmailSettings>();
        // The seed holds two e-mail texts, and the grid offers no new or delete buttons, so texts
        // can only be edited.
        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindComponent<DxGrid>().FindAll("tr.dxbl-grid-data-row").Count));
        Assert.Empty(cut.FindComponent<DxGrid>().FindAll(".dxbl-grid-new-btn, .dxbl-grid-delete-btn"));

        // The edit button is taken from the row that contains PW_NEU, so the right text is changed
        // whatever the row order.
        await ShopTests.Tun(cut, () => cut.FindComponent<DxGrid>().FindAll("tr.dxbl-grid-data-row").Single(r => r.TextContent.Contains("PW_NEU")).QuerySelector(".dxbl-grid-edit-btn")!, e => e.Click());
        await ShopTests.Tun(cut, () => Feld(cut, "Betreff (deutsch):"), e => e.Change("Ihr neues Kennwort"));
        await ShopTests.Tun(cut, () => cut.FindComponent<DxGrid>().Find(".dxbl-grid-save-btn"), e => e.Click());

        // The closed edit form is the sign that the save succeeded; the store must then hold the
        // new German subject.
        cut.WaitForAssertion(() => Assert.Empty(cut.FindComponent<DxGrid>().FindAll(".dxbl-grid-edit-form")));
        Assert.Equal("Ihr neues Kennwort", server.Store.EmailTexte.Single(t => t.EmailId == "PW_NEU").SubjectD);
    }

    [Fact]
    public async Task EmailTexte_MisslungenesSpeichernLaesstDasFormularOffen()
    {
        using var server = new JaldafenServer();
        using var ctx = await Seite(server, "admin");
        var cut = ctx.Render<EmailSettings>();
        // The form is opened with a valid token, and only then is the token swapped, so that the
        // save itself is refused.
        await ShopTests.Tun(cut, () => cut.FindComponent<DxGrid>().Find(".dxbl-grid-edit-btn"), e => e.Click());
        ctx.Services.GetRequiredService<AppData>().C7Token = "abgelaufen";

        await ShopTests.Tun(cut, () => cut.FindComponent<DxGrid>().Find(".dxbl-grid-save-btn"), e => e.Click());

        // JaldafenService's refusal text must show in the popup, and the edit form must stay open
        // so the input is kept.
        cut.WaitForAssertion(() => Assert.Contains(Jaldafen.Server.JaldafenService.ZugriffVerweigert, cut.FindComponent<DxPopup>().Markup));
        Assert.Single(cut.FindComponent<DxGrid>().FindAll(".dxbl-grid-edit-form"));
    }

    [Fact]
    public async Task ResetPassword_NimmtDenGeaendertenBetreffInDerSpracheDesBenutzers()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        // Both the French subject and the user's language fr-CH are set before the reset, so the
        // mail must use that subject with {Login} filled in.
        server.Store.EmailTexte.Single(t => t.EmailId == "PW_NEU").SubjectF = "Nouveau mot de passe pour {Login}";
        server.Store.BenutzerZuLogin("kunde")!.SprachCode = "fr-CH";

        ResetPWResponse reset = await client.ResetPasswordAsync(new ResetPWRequest { Login = "kunde" });

        Assert.True(reset.Success, reset.Message);
        // Mails land as .eml files in this server's own temp folder; Single() expects exactly the
        // one reset mail there.
        string mail = File.ReadAllText(Directory.GetFiles(server.MailOrdner, "*.eml").Single());
        Assert.Contains("Subject: Nouveau mot de passe pour kunde", mail);
        // The greeting must be the French one with the seeded user's name.
        Assert.Contains("Bonjour Hans Muster", mail);
    }

    [Fact]
    public async Task Einstellungen_SchreibenNurFuerAdministratoren()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "kunde", "kunde");

        // Both writes use a customer token; port 26 differs from the seeded 25, so the store check
        // below shows the settings were left alone.
        WriteettingsResponse settings = await client.WriteSettingsAsync(new WriteSettingsRequest { Token = token, Settings = new C7Settings { SmtpPort = 26 } });
        WriteEmailSettingResponse text = await client.WriteEmailSettingAsync(new WriteEmailSettingRequest { Token = token, Setting = new OFEmailSetting { EmailId = "PW_NEU" } });

        Assert.False(settings.Success || text.Success);
        Assert.Equal(25, server.Store.Einstellungen.SmtpPort);
    }

    [Fact]
    public async Task WriteEmailSetting_LegtKeinenNeuenTextAn()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");

        // An EmailId that the seed lacks must not be created by a write, so the list stays at two
        // texts.
        WriteEmailSettingResponse antwort = await client.WriteEmailSettingAsync(new WriteEmailSettingRequest { Token = token, Setting = new OFEmailSetting { EmailId = "NEU", SubjectD = "x" } });

        Assert.False(antwort.Success);
        Assert.Equal(2, server.Store.EmailTexte.Count);
    }

    /// <summary>The harness's bUnit context, logged in as login (password = login).</summary>
    private static async Task<BunitContext> Seite(JaldafenServer server, string login)
    {
        // The context's services are the client's own registrations, with the gRPC client pointed
        // at this server.
        var ctx = server.Kontext();
        // The password equals the login. Success is not asserted here; the flags below are copied
        // from the answer as it comes.
        LoginResponse antwort = await ctx.Services.GetRequiredService<OfosGrpcService.OfosGrpcServiceClient>()
            .LoginToServerAsync(new LoginRequest { Login = login, Password = login });
        // The pages read the token and the administrator flag from AppData, so they are set from
        // the login answer.
        AppData app = ctx.Services.GetRequiredService<AppData>();
        (app.C7Token, app.UserAdministrator, app.Angemeldet) = (antwort.Token, antwort.Administrator, antwort.Success);
        return ctx;
    }

    // The pages' markup starts with <head>, which bUnit's parser reads as a whole document: the
    // elements are found in the rendered child components instead.
    private static IElement Feld(IRenderedComponent<IComponent> cut, string caption) =>
        cut.FindComponents<DxFormLayoutItem>().Last(i => i.Instance.Caption == caption).Find("input");

    /// <summary>
    /// The first DxButton with the given text is taken, and its inner button element is returned
    /// for clicking.
    /// </summary>
    private static IElement Knopf(IRenderedComponent<IComponent> cut, string text) =>
        cut.FindComponents<DxButton>().First(b => b.Instance.Text == text).Find("button");
}
