/*
 * Drives the client's pages through bUnit against a fresh JaldafenServer per test. The tests cover
 * the registration form, the take-over and deletion of registrations, user editing, password
 * reset, article-group assignment, discount editing as it shows in the shop price, rejected saves,
 * and the redirect of non-administrators. Every UI step goes through Tun, which waits for an
 * element and then finds it again and acts on it inside the renderer. Feld, Setzen, Klicken and
 * Knopf build on Tun to find form items by their label, grid rows by their text and buttons by
 * their caption. Anmelden logs in through the landing page's dialog before a page is opened with
 * ImDiv. Assertions read either the markup or the server's Store.
 */
using AngleSharp.Dom;
using Bunit;
using static Jaldafen.Tests.Seiten;
using Jaldafen.Client.Pages;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using OfosProto;

namespace Jaldafen.Tests;

/// <summary>
/// Registration, users, discounts, take-over of registrations, through the pages.
/// </summary>
public class BenutzerPagesTests
{
    /// <summary>
    /// Waits till finden finds an element, then finds it again and acts on it in one turn of the renderer: the pages
    /// load and save in async void handlers that re-render later, so between a find and an act outside the renderer a
    /// re-render may drop the element or its handler, and an act sent while the renderer is busy returns before it ran.
    /// Afterwards the act's synchronous part and the render it caused are done.
    /// </summary>
    private static async Task Tun<T>(IRenderedComponent<T> r, Func<IElement?> finden, Action<IElement> tun) where T : IComponent
    {
        // Repeats until an act actually ran: if a re-render removed the element between the wait
        // and the invoke, the lambda yields false and the loop waits again.
        for (bool getan = false; !getan;)
        {
            // Blocks until a render makes finden return an element; bUnit throws if that does not
            // happen within its timeout.
            r.WaitForState(() => finden() != null);
            // The element is looked up again on the renderer's thread, so the act hits the element
            // as it is now; Getan runs only when that second lookup succeeds.
            getan = await r.InvokeAsync(() => finden() is { } e && Getan(() => tun(e)));
        }
    }

    /// <summary>
    /// Lets an Action stand inside the &amp;&amp; chain of Tun's lambda. It always yields true, so
    /// an exception thrown by the act propagates rather than causing a retry.
    /// </summary>
    private static bool Getan(Action tun)
    {
        tun();
        return true;
    }

    /// <summary>The input or select of the (last) form layout item with this caption, or null.</summary>
    private static IElement? Feld<T>(IRenderedComponent<T> r, string caption) where T : IComponent =>
        r.FindAll(".dxbl-fl-item").LastOrDefault(i => i.QuerySelector(":scope > label")?.TextContent == caption)?.QuerySelector("input, select");

    /// <summary>
    /// wert is passed unchanged to Change: strings for text inputs and selects, bools for
    /// checkboxes, as the tests use both.
    /// </summary>
    private static Task Setzen<T>(IRenderedComponent<T> r, string caption, object wert) where T : IComponent =>
        Tun(r, () => Feld(r, caption), e => e.Change(wert));

    /// <summary>
    /// Acts on the first element matching the CSS selector, for example the grid's new or save
    /// button.
    /// </summary>
    private static Task Klicken<T>(IRenderedComponent<T> r, string selektor) where T : IComponent =>
        Tun(r, () => r.FindAll(selektor).FirstOrDefault(), e => e.Click());

    /// <summary>
    /// Matches by substring on the whole row text, so the first row containing the text anywhere
    /// wins.
    /// </summary>
    private static IElement? Zeile<T>(IRenderedComponent<T> r, string text) where T : IComponent =>
        r.FindAll("tr.dxbl-grid-data-row").FirstOrDefault(z => z.TextContent.Contains(text));

    /// <summary>
    /// Compares the trimmed caption exactly, so "Anmelden" does not match a longer caption that
    /// merely contains it.
    /// </summary>
    private static IElement? Knopf(IEnumerable<IElement> knoepfe, string text) =>
        knoepfe.FirstOrDefault(b => b.TextContent.Trim() == text);

    /// <summary>Clicks the button with this text in the row holding zeile (or in the element of that selector).</summary>
    private static Task Knopf<T>(IRenderedComponent<T> r, string zeile, string text) where T : IComponent =>
        Tun(r, () => (zeile.StartsWith('#') ? r.FindAll(zeile).FirstOrDefault() : Zeile(r, zeile)) is { } ort ? Knopf(ort.QuerySelectorAll("button"), text) : null, b => b.Click());

    /// <summary>Types the two passwords into the reset dialog.</summary>
    private static async Task Passwoerter<T>(IRenderedComponent<T> r, string pw1, string pw2) where T : IComponent
    {
        // The two password fields are picked by position; while only one exists,
        // ElementAtOrDefault(1) yields null and Tun keeps waiting.
        await Tun(r, () => r.FindAll("#TitelDialog input[type=password]").ElementAtOrDefault(0), e => e.Change(pw1));
        await Tun(r, () => r.FindAll("#TitelDialog input[type=password]").ElementAtOrDefault(1), e => e.Change(pw2));
    }

    /// <summary>Logs in through the landing page's dialog once the page has loaded; returns when the login took effect.</summary>
    private static async Task<IRenderedComponent<LandingPage>> Anmelden(BunitContext ctx, string login, string passwort)
    {
        var start = ctx.Render<LandingPage>();
        // The text appears once the page's data has loaded; clicking earlier could hit a button
        // that a later render replaces.
        start.WaitForAssertion(() => Assert.Contains("Gewürze", start.Markup));
        // The page's own Anmelden button only opens the dialog; the search is not scoped, so the
        // first button with that exact caption is used.
        await Tun(start, () => Knopf(start.FindAll("button"), "Anmelden"), b => b.Click());
        await Tun(start, () => start.FindAll("#LoginDialog input[type=text]").FirstOrDefault(), e => e.Change(login));
        await Tun(start, () => start.FindAll("#LoginDialog input[type=password]").FirstOrDefault(), e => e.Change(passwort));
        // Scoped to #LoginDialog, so the dialog's submit button is clicked and not the page's
        // button of the same caption again.
        await Tun(start, () => Knopf(start.FindAll("#LoginDialog button"), "Anmelden"), b => b.Click());
        // "Abmelden" in the markup marks that the login has reached the page's state.
        start.WaitForAssertion(() => Assert.Contains("Abmelden", start.Markup));
        return start;
    }

    private static Task AlsAdmin(BunitContext ctx) => Anmelden(ctx, "admin", "admin");

    /// <summary>
    /// Single requires exactly one .eml file in the mail folder. The password is the first run of
    /// non-space characters after "Passwort: "; if nothing matches, the result is an empty string.
    /// </summary>
    private static string GemailtesPasswort(JaldafenServer server) =>
        System.Text.RegularExpressions.Regex.Match(File.ReadAllText(Directory.GetFiles(server.MailOrdner, "*.eml").Single()), @"Passwort: (\S+)").Groups[1].Value;

    [Fact]
    public async Task Registrieren_FormularWeistFehlendesAbUndSendetDieAnmeldung()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        // Opened without logging in, since registering is for visitors.
        var start = ctx.Render<LandingPage>();
        start.WaitForAssertion(() => Assert.Contains("Gewürze", start.Markup));
        await Tun(start, () => Knopf(start.FindAll("button"), "Registrieren"), b => b.Click());
        // The Registrieren button navigates; the form is then rendered on its own with ImDiv.
        Assert.EndsWith("/Anmeldung", ctx.Services.GetRequiredService<NavigationManager>().Uri);
        var seite = ImDiv<Anmeldung>(ctx);

        // Submitting the empty form first makes the validation messages appear.
        await Tun(seite, () => seite.FindAll("form").FirstOrDefault(), f => f.Submit());
        // An address without an @ adds the invalid-address message to the two missing-field
        // messages.
        await Setzen(seite, "E-Mail", "kaputt");
        Assert.Contains("Email/Login ist zwingend.", seite.Markup);
        Assert.Contains("Name muss erfasst werden.", seite.Markup);
        Assert.Contains("E-Mail ist ungültig.", seite.Markup);

        foreach (var (caption, wert) in new[] { ("Login", "anna@x.example"), ("Name", "Neu"), ("Firma", "Küchenwelt"), ("PLZ", "8001"), ("E-Mail", "info@x.example") })
            await Setzen(seite, caption, wert);
        // This is the select's option value, not a group id; the stored registration is expected
        // to carry group "02".
        await Setzen(seite, "Artikelgruppen", "1");
        // Nothing may be stored while the form has only been filled in; only the submit below
        // sends it.
        Assert.Empty(server.Store.Anmeldungen);
        await Tun(seite, () => seite.FindAll("form").FirstOrDefault(), f => f.Submit());

        seite.WaitForAssertion(() => Assert.Contains("Vielen Dank. Ihre Anmeldung wurde verschickt.", seite.Markup));
        var anmeldung = server.Store.Anmeldungen.Single();
        Assert.Equal(("anna@x.example", "Küchenwelt", "02"), (anmeldung.Login, anmeldung.Firma, anmeldung.ArtikelGruppen.Single()));
    }

    [Fact]
    public async Task AnmeldungUebernehmen_GemailtesPasswortGilt_UndAnmeldungLoeschen()
    {
        // Two registrations are written straight through gRPC, so the take-over page starts with
        // two rows.
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        foreach (string name in new[] { "anna", "bert" })
            await client.WriteAnmeldungAsync(new WriteAnmeldungRequest { Anmeldung = new OFAnmeldung { Login = name + "@x.example", UserName = name, Firma = "F", ArtikelGruppen = { new OFArtikelgruppe { Id = "02" } } } });
        using var ctx = server.Kontext();
        await AlsAdmin(ctx);
        var seite = ImDiv<AnmeldungTakeOver>(ctx);
        seite.WaitForAssertion(() => Assert.Equal(2, seite.FindAll("tr.dxbl-grid-data-row").Count));

        // Only bert is taken over; the test then expects a user for bert and none for anna.
        await Knopf(seite, "bert", "Übernehmen");
        seite.WaitForAssertion(() => Assert.Contains("Der Kunde wurde angelegt.", seite.Markup));
        // the take-over reloads the list after its message; a reload still under way could bring anna back after her deletion
        seite.WaitForAssertion(() => Assert.Null(Zeile(seite, "bert")));
        await Knopf(seite, "anna", "Löschen");

        seite.WaitForAssertion(() => Assert.Contains("Keine Daten", seite.Markup));
        // Both registrations are gone: bert's through the take-over, anna's through the deletion.
        Assert.Empty(server.Store.Anmeldungen);
        Assert.Null(server.Store.BenutzerZuLogin("anna@x.example"));
        // Logging in with the password from the single mail shows that the take-over set exactly
        // the password it mailed.
        string token = await server.Anmelden(client, "bert@x.example", GemailtesPasswort(server));
        var kunde = await client.ReadKundenCachedDataAsync(new ReadKundenCachedDataRequest { Token = token });
        Assert.Equal("02", kunde.ArtikelGruppen.Single().Id);
    }

    [Fact]
    public async Task Benutzer_NeuAendernPasswortGruppenLoeschen()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        await AlsAdmin(ctx);
        var seite = ImDiv<BenutzerStamm>(ctx);
        // Two rows are the seeded users, admin and kunde.
        seite.WaitForAssertion(() => Assert.Equal(2, seite.FindAll("tr.dxbl-grid-data-row").Count));

        await Klicken(seite, ".dxbl-grid-new-btn");
        await Setzen(seite, "Login:", "sb@x.example");
        // The language select is set so that the new user passes validation.
        await Setzen(seite, "Sprache:", "0");
        await Setzen(seite, "Sachbearbeiter:", true);
        await Klicken(seite, ".dxbl-grid-save-btn");
        seite.WaitForAssertion(() => Assert.Equal(3, seite.FindAll("tr.dxbl-grid-data-row").Count));
        await Knopf(seite, "sb@x.example", "Bearbeiten");
        await Setzen(seite, "Vorname:", "Susi");
        await Klicken(seite, ".dxbl-grid-save-btn");
        // Until the row shows the name, Zeile may be null and Contains fails, so WaitForAssertion
        // keeps retrying.
        seite.WaitForAssertion(() => Assert.Contains("Susi", Zeile(seite, "sb@x.example")?.TextContent));

        await Knopf(seite, "sb@x.example", "Reset");
        await Passwoerter(seite, "geheim", "geheim");
        await Knopf(seite, "#TitelDialog", "Speichern");
        seite.WaitForAssertion(() => Assert.Contains("Neues Passwort gesetzt.", seite.Markup));
        // The reset is checked through the server: a gRPC login with the new password must return
        // a token.
        Assert.NotEmpty(await server.Anmelden(server.GrpcClient(), "sb@x.example", "geheim"));

        // The Gruppen button of the kunde row opens #ArtGrpDialog.
        await Knopf(seite, "kunde", "Gruppen");
        // choice and save in one turn: each re-render of the page (the reset's list reload may still come) resets the choice
        await Tun(seite, () => seite.FindAll("#ArtGrpDialog select").FirstOrDefault(), s =>
        {
            // Option "2" is chosen; afterwards the customer is expected to hold groups 01, 02 and
            // 03.
            s.Change("2");
            Knopf(seite.Find("#ArtGrpDialog").QuerySelectorAll("button"), "Speichern")!.Click();
        });
        seite.WaitForAssertion(() => Assert.Equal(new[] { "01", "02", "03" }, server.Store.BenutzerZuLogin("kunde").ArtikelGruppen));

        // Deleting the new user brings the grid back to the two seeded rows.
        await Knopf(seite, "sb@x.example", "Löschen");
        seite.WaitForAssertion(() => Assert.Equal(2, seite.FindAll("tr.dxbl-grid-data-row").Count));
        Assert.Null(server.Store.BenutzerZuLogin("sb@x.example"));
    }

    [Fact]
    public async Task Rabatte_AendernUndNeu_ShopPreisFolgt()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        await AlsAdmin(ctx);
        var benutzer = ImDiv<BenutzerStamm>(ctx);
        benutzer.WaitForAssertion(() => Assert.Equal(2, benutzer.FindAll("tr.dxbl-grid-data-row").Count));
        // The Rabatte button of the kunde row navigates to that customer's discount page, which is
        // then rendered on its own.
        await Knopf(benutzer, "kunde", "Rabatte");
        var seite = ImDiv<Rabatte>(ctx);
        seite.WaitForAssertion(() => Assert.Contains("Treuerabatt", seite.Markup));

        await Knopf(seite, "Treuerabatt", "Bearbeiten");
        await Setzen(seite, "Prozent:", "10");
        await Klicken(seite, ".dxbl-grid-save-btn");
        // Rabatte[0] is the existing loyalty discount; its percentage must follow the edit.
        seite.WaitForAssertion(() => Assert.Equal(10.0, server.Store.Rabatte[0].Prozent));
        await Klicken(seite, ".dxbl-grid-new-btn");
        // A start date 30 days ahead keeps the new discount from applying today, as the shop check
        // below relies on.
        await Setzen(seite, "Gültig von:", DateTime.Today.AddDays(30).ToString("dd.MM.yyyy"));
        await Setzen(seite, "Prozent:", "20");
        await Klicken(seite, ".dxbl-grid-save-btn");

        seite.WaitForAssertion(() => Assert.Equal(2, server.Store.Rabatte.Count));
        // a saved discount keeps the page on the customer's discounts, read again
        seite.WaitForAssertion(() => Assert.Equal(2, seite.FindAll("tr.dxbl-grid-data-row").Count));
        Assert.EndsWith("/Rabatte", ctx.Services.GetRequiredService<NavigationManager>().Uri);
        // A second context has its own services, so the customer's login does not replace the
        // administrator's state.
        using var kundeCtx = server.Kontext();
        var shop = await Anmelden(kundeCtx, "kunde", "kunde");
        // Two category components make up the shop's start page once it has loaded.
        shop.WaitForAssertion(() => Assert.Equal(2, shop.FindComponents<Jaldafen.Client.Pages.Components.KategorieComp>().Count));
        // Clicking the first category's image opens its articles, where the discounted price is
        // shown.
        await Tun(shop, () => shop.FindComponents<Jaldafen.Client.Pages.Components.KategorieComp>().FirstOrDefault()?.FindAll("img").FirstOrDefault(), i => i.Click());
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

        await Klicken(seite, ".dxbl-grid-new-btn");
        // With Aktiv cleared, login "kunde" already taken, and both Kunde and Administrator
        // checked, three client-side rules fail at once.
        await Setzen(seite, "Aktiv:", false);
        await Setzen(seite, "Login:", "kunde");
        await Setzen(seite, "Kunde:", true);
        await Setzen(seite, "Administrator:", true);
        await Klicken(seite, ".dxbl-grid-save-btn");
        seite.WaitForAssertion(() => Assert.Contains("Dem Benutzer darf nur eine Rolle zugeweisen werden.", seite.Markup));
        // The customer rules fire because Kunde is checked while no customer number or group has
        // been entered.
        Assert.Contains("Für Kunden muss eine eindeutige Kunden-Nummer vergeben werden.", seite.Markup);
        Assert.Contains("Kunden muss eine Kunden-Gruppe zugewiesen werden.", seite.Markup);

        // Unchecking Kunde and choosing a language satisfies the form's own checks, so the save
        // reaches the server, which refuses the duplicate login.
        await Setzen(seite, "Kunde:", false);
        await Setzen(seite, "Sprache:", "0");
        await Klicken(seite, ".dxbl-grid-save-btn");
        seite.WaitForAssertion(() => Assert.Contains("Das Login kunde ist bereits vergeben.", seite.Markup));
        // After the refusal, the edit form stays open with its entries.
        Assert.Single(seite.FindAll(".dxbl-grid-edit-form"));
        Assert.Equal(2, server.Store.Benutzer.Count);

        // the cleared "Aktiv:" stays cleared through the form's renders
        await Setzen(seite, "Login:", "inaktiv@x.example");
        // Only the login changes; the saved user must still carry Active false from the first
        // step.
        await Klicken(seite, ".dxbl-grid-save-btn");
        seite.WaitForAssertion(() => Assert.NotNull(server.Store.BenutzerZuLogin("inaktiv@x.example")));
        Assert.False(server.Store.BenutzerZuLogin("inaktiv@x.example")!.Active);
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
        await Passwoerter(seite, pw1, pw2);
        await Knopf(seite, "#TitelDialog", "Speichern");

        seite.WaitForAssertion(() => Assert.Contains(meldung, seite.Markup));
        // The old password still logs in, so the refused reset changed nothing.
        Assert.NotEmpty(await server.Anmelden(server.GrpcClient(), "kunde", "kunde"));
    }

    [Fact]
    public async Task NichtAdministrator_RabatteUndDashboardLeitenUm_OhneZuLesen()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        var appData = ctx.Services.GetRequiredService<Jaldafen.Client.Services.AppData>();
        // The customer's token is put into AppData directly, without the landing page.
        appData.C7Token = await server.Anmelden(server.GrpcClient(), "kunde", "kunde");
        // A selected customer is given so that the page has a customer to load.
        appData.SelectedKunde = new OFUser { KundeId = "K1000" };
        // Each page must end its loading with no error text and send the user to /LandingPage.
        void Pruefe<T>() where T : JaldafenComponentBase
        {
            var seite = ctx.Render<T>();
            seite.WaitForAssertion(() => Assert.False(seite.Instance.ShowSpinner));
            Assert.Equal(string.Empty, seite.Instance.Fehlertext);
            Assert.EndsWith("/LandingPage", ctx.Services.GetRequiredService<NavigationManager>().Uri);
        }

        Pruefe<Rabatte>();
        Pruefe<Dashboard>();
    }

    [Fact]
    public async Task Rabatt_ServerWeistAb_SeiteBleibtUndMeldetEs()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        await AlsAdmin(ctx);
        // The customer is selected directly in AppData, so the discount page opens without going
        // through the user page.
        ctx.Services.GetRequiredService<Jaldafen.Client.Services.AppData>().SelectedKunde = new OFUser { KundeId = "K1000", Kundenname = "Gewürzhaus Muster AG" };
        var seite = ImDiv<Rabatte>(ctx);
        seite.WaitForAssertion(() => Assert.Contains("Treuerabatt", seite.Markup));

        await Knopf(seite, "Treuerabatt", "Bearbeiten");
        // 120 percent passes the page and is refused by the server.
        await Setzen(seite, "Prozent:", "120");
        await Klicken(seite, ".dxbl-grid-save-btn");

        seite.WaitForAssertion(() => Assert.Contains("Der Rabatt muss zwischen 0 und 100 Prozent liegen.", seite.Markup));
        // The address still ends in "/", so the failed save caused no navigation.
        Assert.EndsWith("/", ctx.Services.GetRequiredService<NavigationManager>().Uri);
        // The store keeps the seeded 5 percent.
        Assert.Equal(5.0, server.Store.Rabatte.Single().Prozent);
    }
}
