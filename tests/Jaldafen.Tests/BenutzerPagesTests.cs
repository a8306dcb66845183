using AngleSharp.Dom;
using Bunit;
using Jaldafen.Client.Pages;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using OfosProto;

namespace Jaldafen.Tests;

/// <summary>
/// Jobs 8, 18, 19, 20: registration, users, discounts, take-over of registrations, through the pages.
/// </summary>
public class BenutzerPagesTests
{
    /// <summary>The input or select of the form layout item with this caption (waits for it: clicks render later).</summary>
    private static IElement Feld<T>(IRenderedComponent<T> r, string caption) where T : IComponent
    {
        IElement? Suchen() => r.FindAll(".dxbl-fl-item").LastOrDefault(i => i.QuerySelector(":scope > label")?.TextContent == caption)?.QuerySelector("input, select");
        r.WaitForState(() => Suchen() != null);
        return Suchen()!;
    }

    private static IElement Zeile<T>(IRenderedComponent<T> r, string text) where T : IComponent =>
        r.FindAll("tr.dxbl-grid-data-row").First(z => z.TextContent.Contains(text));

    /// <summary>Clicks the button with this text in the row holding zeile (or in the element of that selector).</summary>
    private static Task Knopf<T>(IRenderedComponent<T> r, string zeile, string text) where T : IComponent =>
        r.InvokeAsync(() => (zeile.StartsWith('#') ? r.Find(zeile) : Zeile(r, zeile))
            .QuerySelectorAll("button").First(b => b.TextContent.Trim() == text).Click());

    /// <summary>The page inside a div: bUnit's parser drops all after the leading &lt;head&gt; the pages write.</summary>
    private static IRenderedComponent<Bunit.Rendering.ContainerFragment> ImDiv<TSeite>(BunitContext ctx) where TSeite : IComponent =>
        ctx.Render(b => { b.OpenElement(0, "div"); b.OpenComponent<TSeite>(1); b.CloseComponent(); b.CloseElement(); });

    private static async Task AlsAdmin(BunitContext ctx)
    {
        var start = ctx.Render<LandingPage>();
        start.WaitForAssertion(() => Assert.Contains("Gewürze", start.Markup));
        await ShopTests.Anmelden(start, "admin", "admin");
        start.WaitForAssertion(() => Assert.Contains("Abmelden", start.Markup));
    }

    private static string GemailtesPasswort(JaldafenServer server) =>
        System.Text.RegularExpressions.Regex.Match(File.ReadAllText(Directory.GetFiles(server.MailOrdner, "*.eml").Single()), @"Passwort: (\S+)").Groups[1].Value;

    [Fact]
    public void Job8_Registrieren_FormularWeistFehlendesAbUndSendetDieAnmeldung()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        var start = ctx.Render<LandingPage>();
        start.WaitForAssertion(() => Assert.Contains("Gewürze", start.Markup));
        start.FindAll("button").First(b => b.TextContent.Trim() == "Registrieren").Click();
        Assert.EndsWith("/Anmeldung", ctx.Services.GetRequiredService<NavigationManager>().Uri);
        var seite = ImDiv<Anmeldung>(ctx);

        seite.Find("form").Submit();
        Feld(seite, "E-Mail").Change("kaputt");
        Assert.Contains("Email/Login ist zwingend.", seite.Markup);
        Assert.Contains("Name muss erfasst werden.", seite.Markup);
        Assert.Contains("E-Mail ist ungültig.", seite.Markup);

        foreach (var (caption, wert) in new[] { ("Login", "anna@x.example"), ("Name", "Neu"), ("Firma", "Küchenwelt"), ("PLZ", "8001"), ("E-Mail", "info@x.example") })
            Feld(seite, caption).Change(wert);
        Feld(seite, "Artikelgruppen").Change("1");
        Assert.Empty(server.Store.Anmeldungen);
        seite.Find("form").Submit();

        seite.WaitForAssertion(() => Assert.Contains("Vielen Dank. Ihre Anmeldung wurde verschickt.", seite.Markup));
        var anmeldung = server.Store.Anmeldungen.Single();
        Assert.Equal(("anna@x.example", "Küchenwelt", "02"), (anmeldung.Login, anmeldung.Firma, anmeldung.ArtikelGruppen.Single()));
    }

    [Fact]
    public async Task Job20_AnmeldungUebernehmen_GemailtesPasswortGilt_UndAnmeldungLoeschen()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        foreach (string name in new[] { "anna", "bert" })
            await client.WriteAnmeldungAsync(new WriteAnmeldungRequest { Anmeldung = new OFAnmeldung { Login = name + "@x.example", UserName = name, Firma = "F", ArtikelGruppen = { new OFArtikelgruppe { Id = "02" } } } });
        using var ctx = server.Kontext();
        await AlsAdmin(ctx);
        var seite = ImDiv<AnmeldungTakeOver>(ctx);
        seite.WaitForAssertion(() => Assert.Equal(2, seite.FindAll("tr.dxbl-grid-data-row").Count));

        await Knopf(seite, "bert", "Übernehmen");
        seite.WaitForAssertion(() => Assert.Contains("Der Kunde wurde angelegt.", seite.Markup));
        await Knopf(seite, "anna", "Löschen");

        seite.WaitForAssertion(() => Assert.Contains("Keine Daten", seite.Markup));
        Assert.Empty(server.Store.Anmeldungen);
        Assert.Null(server.Store.BenutzerZuLogin("anna@x.example"));
        string token = await server.Anmelden(client, "bert@x.example", GemailtesPasswort(server));
        var kunde = await client.ReadKundenCachedDataAsync(new ReadKundenCachedDataRequest { Token = token });
        Assert.Equal("02", kunde.ArtikelGruppen.Single().Id);
    }

    [Fact]
    public async Task Job18_Benutzer_NeuAendernPasswortGruppenLoeschen()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        await AlsAdmin(ctx);
        var seite = ImDiv<BenutzerStamm>(ctx);
        seite.WaitForAssertion(() => Assert.Equal(2, seite.FindAll("tr.dxbl-grid-data-row").Count));

        seite.Find(".dxbl-grid-new-btn").Click();
        Feld(seite, "Login:").Change("sb@x.example");
        Feld(seite, "Sprache:").Change("0");
        Feld(seite, "Sachbearbeiter:").Change(true);
        await seite.InvokeAsync(() => seite.Find(".dxbl-grid-save-btn").Click());
        seite.WaitForAssertion(() => Assert.Equal(3, seite.FindAll("tr.dxbl-grid-data-row").Count));
        await Knopf(seite, "sb@x.example", "Bearbeiten");
        Feld(seite, "Vorname:").Change("Susi");
        await seite.InvokeAsync(() => seite.Find(".dxbl-grid-save-btn").Click());
        seite.WaitForAssertion(() => Assert.Contains("Susi", Zeile(seite, "sb@x.example").TextContent));

        await Knopf(seite, "sb@x.example", "Reset");
        foreach (var eingabe in seite.WaitForElements("#TitelDialog input[type=password]"))
            eingabe.Change("geheim");
        await Knopf(seite, "#TitelDialog", "Speichern");
        seite.WaitForAssertion(() => Assert.Contains("Neues Passwort gesetzt.", seite.Markup));
        Assert.NotEmpty(await server.Anmelden(server.GrpcClient(), "sb@x.example", "geheim"));

        await Knopf(seite, "kunde", "Gruppen");
        seite.WaitForElement("#ArtGrpDialog select").Change("2");
        await Knopf(seite, "#ArtGrpDialog", "Speichern");
        seite.WaitForAssertion(() => Assert.Equal(new[] { "01", "02", "03" }, server.Store.BenutzerZuLogin("kunde").ArtikelGruppen));

        await Knopf(seite, "sb@x.example", "Löschen");
        seite.WaitForAssertion(() => Assert.Equal(2, seite.FindAll("tr.dxbl-grid-data-row").Count));
        Assert.Null(server.Store.BenutzerZuLogin("sb@x.example"));
    }

    [Fact]
    public async Task Job19_Rabatte_AendernUndNeu_ShopPreisFolgt()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        await AlsAdmin(ctx);
        var benutzer = ImDiv<BenutzerStamm>(ctx);
        benutzer.WaitForAssertion(() => Assert.Equal(2, benutzer.FindAll("tr.dxbl-grid-data-row").Count));
        await Knopf(benutzer, "kunde", "Rabatte");
        var seite = ImDiv<Rabatte>(ctx);
        seite.WaitForAssertion(() => Assert.Contains("Treuerabatt", seite.Markup));

        await Knopf(seite, "Treuerabatt", "Bearbeiten");
        Feld(seite, "Prozent:").Change("10");
        await seite.InvokeAsync(() => seite.Find(".dxbl-grid-save-btn").Click());
        seite.WaitForAssertion(() => Assert.Equal(10.0, server.Store.Rabatte[0].Prozent));
        seite.WaitForElement(".dxbl-grid-new-btn").Click();
        Feld(seite, "Gültig von:").Change(DateTime.Today.AddDays(30).ToString("dd.MM.yyyy"));
        Feld(seite, "Prozent:").Change("20");
        await seite.InvokeAsync(() => seite.Find(".dxbl-grid-save-btn").Click());

        seite.WaitForAssertion(() => Assert.Equal(2, server.Store.Rabatte.Count));
        using var kundeCtx = server.Kontext();
        var shop = kundeCtx.Render<LandingPage>();
        shop.WaitForAssertion(() => Assert.Contains("Gewürze", shop.Markup));
        await ShopTests.Anmelden(shop, "kunde", "kunde");
        shop.WaitForAssertion(() => Assert.Equal(2, shop.FindComponents<Jaldafen.Client.Pages.Components.KategorieComp>().Count));
        shop.FindComponents<Jaldafen.Client.Pages.Components.KategorieComp>().First().Find("img").Click();
        // group A price 12.50 less the changed 10 %; the 20 % starts only in 30 days
        shop.WaitForAssertion(() => Assert.Contains("Fr. 11.25 (10.00% Treuerabatt)", shop.Markup));
    }

    [Fact]
    public async Task Benutzer_Speichern_PruefungUndServerWeisenAb_FormularBleibtOffen()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        await AlsAdmin(ctx);
        var seite = ImDiv<BenutzerStamm>(ctx);
        seite.WaitForAssertion(() => Assert.Equal(2, seite.FindAll("tr.dxbl-grid-data-row").Count));

        seite.Find(".dxbl-grid-new-btn").Click();
        Feld(seite, "Login:").Change("kunde");
        Feld(seite, "Kunde:").Change(true);
        Feld(seite, "Administrator:").Change(true);
        await seite.InvokeAsync(() => seite.Find(".dxbl-grid-save-btn").Click());
        seite.WaitForAssertion(() => Assert.Contains("Dem Benutzer darf nur eine Rolle zugeweisen werden.", seite.Markup));
        Assert.Contains("Für Kunden muss eine eindeutige Kunden-Nummer vergeben werden.", seite.Markup);
        Assert.Contains("Kunden muss eine Kunden-Gruppe zugewiesen werden.", seite.Markup);

        Feld(seite, "Kunde:").Change(false);
        Feld(seite, "Sprache:").Change("0");
        await seite.InvokeAsync(() => seite.Find(".dxbl-grid-save-btn").Click());
        seite.WaitForAssertion(() => Assert.Contains("Das Login kunde ist bereits vergeben.", seite.Markup));
        Assert.Single(seite.FindAll(".dxbl-grid-edit-form"));
        Assert.Equal(2, server.Store.Benutzer.Count);
    }

    [Theory]
    [InlineData("neu1", "neu2", "Passwörter sind nicht identisch!")]
    [InlineData("", "", "Leere Passwörter sind nicht erlaubt!")]
    public async Task Benutzer_NeuesPasswort_UngleichOderLeerWirdNichtGesetzt(string pw1, string pw2, string meldung)
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        await AlsAdmin(ctx);
        var seite = ImDiv<BenutzerStamm>(ctx);
        seite.WaitForAssertion(() => Assert.Equal(2, seite.FindAll("tr.dxbl-grid-data-row").Count));

        await Knopf(seite, "kunde", "Reset");
        var eingaben = seite.WaitForElements("#TitelDialog input[type=password]");
        eingaben[0].Change(pw1);
        seite.FindAll("#TitelDialog input[type=password]")[1].Change(pw2);
        await Knopf(seite, "#TitelDialog", "Speichern");

        seite.WaitForAssertion(() => Assert.Contains(meldung, seite.Markup));
        Assert.NotEmpty(await server.Anmelden(server.GrpcClient(), "kunde", "kunde"));
    }

    [Fact]
    public async Task Rabatt_ServerWeistAb_SeiteBleibtUndMeldetEs()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        await AlsAdmin(ctx);
        ctx.Services.GetRequiredService<Jaldafen.Client.Services.AppData>().SelectedKunde = new OFUser { KundeId = "K1000", Kundenname = "Gewürzhaus Muster AG" };
        var seite = ImDiv<Rabatte>(ctx);
        seite.WaitForAssertion(() => Assert.Contains("Treuerabatt", seite.Markup));

        await Knopf(seite, "Treuerabatt", "Bearbeiten");
        Feld(seite, "Prozent:").Change("120");
        await seite.InvokeAsync(() => seite.Find(".dxbl-grid-save-btn").Click());

        seite.WaitForAssertion(() => Assert.Contains("Der Rabatt muss zwischen 0 und 100 Prozent liegen.", seite.Markup));
        Assert.EndsWith("/", ctx.Services.GetRequiredService<NavigationManager>().Uri);
        Assert.Equal(5.0, server.Store.Rabatte.Single().Prozent);
    }
}
