/*
 * Renders the shop's Blazor pages with bUnit in a context that server.Kontext() wires to a fresh
 * JaldafenServer, and drives them as a user would: clicks and input changes, then waits for
 * markup. All input goes through Tun, which waits for the element and acts on the renderer's
 * thread. Anmelden, AngemeldetGeladen and Tun are internal so WarenkorbTests can reuse them. Some
 * tests skip the pages, set AppData or the static Translator directly, and read what the code
 * derives from them.
 */
using AngleSharp.Dom;
using Bunit;
using Jaldafen.Client.Helper;
using Jaldafen.Client.Pages;
using Jaldafen.Client.Pages.Components;
using Jaldafen.Client.Services;
using Jaldafen.Shared.BOS;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using OfosProto;

namespace Jaldafen.Tests;

/// <summary>
/// Browsing, login and logout, the forgotten password, the customer's prices.
/// </summary>
public class ShopTests
{
    /// <summary>
    /// Opens the login form with the first button labelled Anmelden, fills the first text and
    /// password inputs, and confirms with the last button of that label. It returns without waiting
    /// for the reply, so callers wait on the markup themselves.
    /// </summary>
    internal static async Task Anmelden(IRenderedComponent<LandingPage> seite, string login, string passwort)
    {
        await Tun(seite, () => seite.FindAll("button").First(b => b.TextContent == "Anmelden"), e => e.Click());
        await Tun(seite, () => seite.Find("input[type=text]"), e => e.Change(login));
        await Tun(seite, () => seite.Find("input[type=password]"), e => e.Change(passwort));
        await Tun(seite, () => seite.FindAll("button").Last(b => b.TextContent == "Anmelden"), e => e.Click());
    }

    /// <summary>
    /// Waits until the product reload that a login starts has ended: the page marks the login
    /// button's area only after it. A click before that races with the reload, whose late render
    /// replaces the article cards.
    /// </summary>
    internal static void AngemeldetGeladen(IRenderedComponent<LandingPage> seite) =>
        seite.WaitForAssertion(() => Assert.Contains("anmeldenbuttonrightsideangemeldet", seite.Markup));

    /// <summary>
    /// Waits until finden finds the element, then finds it again and acts on it on the renderer's
    /// thread: no render can come between finding and acting and leave a stale event handler, and
    /// the action's synchronous part has run when the task ends.
    /// </summary>
    internal static async Task Tun<T>(IRenderedComponent<T> cut, Func<IElement> finden, Action<IElement> tun) where T : IComponent
    {
        // WaitForAssertion retries finden until it stops throwing, since Find and First throw
        // while nothing matches, and fails the test when its timeout runs out.
        cut.WaitForAssertion(() => finden());
        // finden runs again here because the element found above may come from a render that has
        // since been replaced.
        await cut.InvokeAsync(() => tun(finden()));
    }

    [Fact]
    public async Task Besucher_SiehtProduktlinienUndDerenArtikel()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();

        var seite = ctx.Render<LandingPage>();
        // The product lines arrive after the first render, so the test waits for the line
        // "Gewürze" before clicking.
        seite.WaitForAssertion(() => Assert.Contains("Gewürze", seite.Markup));
        await Tun(seite, () => seite.FindComponents<KategorieComp>().First().Find("img"), e => e.Click());

        seite.WaitForAssertion(() => Assert.Contains("Artikel: 01 0101 10001", seite.Markup));
        Assert.Contains("Für Preisinformationen müssen Sie angemeldet sein.", seite.Markup);
    }

    [Fact]
    public async Task Anmelden_FalschesPasswortWirdAbgewiesen_RichtigesMeldetAnUndAb()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        var seite = ctx.Render<LandingPage>();
        seite.WaitForAssertion(() => Assert.Contains("Gewürze", seite.Markup));

        await Anmelden(seite, "kunde", "falsch");
        // A wrong password leaves the form open with this message, so Abbrechen must close it
        // before the next attempt.
        seite.WaitForAssertion(() => Assert.Contains("Zugriff verweigert!", seite.Markup));
        await Tun(seite, () => seite.FindAll("button").Last(b => b.TextContent == "Abbrechen"), e => e.Click());

        await Anmelden(seite, "kunde", "kunde");
        seite.WaitForAssertion(() => Assert.Contains("Abmelden", seite.Markup));
        // The logout click below must wait for the reload that the login started, or that reload's
        // render could come in between.
        AngemeldetGeladen(seite);
        Assert.True(ctx.Services.GetRequiredService<AppData>().Angemeldet);

        await Tun(seite, () => seite.FindAll("button").First(b => b.TextContent == "Abmelden"), e => e.Click());
        // This is checked right after Tun with no wait, so the flag must already be cleared in the
        // click handler's synchronous part.
        Assert.False(ctx.Services.GetRequiredService<AppData>().Angemeldet);
        seite.WaitForAssertion(() => Assert.Contains("Anmelden", seite.Markup));
    }

    [Fact]
    public async Task PasswortVergessen_NeuesPasswortWirdGemailtUndGilt()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        var login = ctx.Render<LoginComp>();

        await Tun(login, () => login.Find("input[type=text]"), e => e.Change("kunde"));
        await Tun(login, () => login.FindAll("button").First(b => b.TextContent.StartsWith("Passwort vergessen")), e => e.Click());

        login.WaitForAssertion(() => Assert.Contains("Das neue Passwort wurde an kunde zugestellt.", login.Markup));
        // The mail is read from the .eml files in server.MailOrdner; Single fails unless there is
        // exactly one.
        string mail = File.ReadAllText(Directory.GetFiles(server.MailOrdner, "*.eml").Single());
        // The password is taken as the first trimmed line that is exactly 10 characters long and
        // has no space; an earlier line of that shape in the mail would be picked instead.
        string passwort = mail.Split('\n').Select(z => z.Trim()).First(z => z.Length == 10 && !z.Contains(' '));
        var client = server.GrpcClient();
        // The old password must have stopped working, and the mailed one must log in.
        Assert.False((await client.LoginToServerAsync(new LoginRequest { Login = "kunde", Password = "kunde" })).Success);
        Assert.True((await client.LoginToServerAsync(new LoginRequest { Login = "kunde", Password = passwort })).Success);
    }

    [Fact]
    public async Task Kunde_SiehtSeineProduktlinienUndPreiseMitRabatt()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        var seite = ctx.Render<LandingPage>();
        seite.WaitForAssertion(() => Assert.Contains("Gewürze", seite.Markup));

        await Anmelden(seite, "kunde", "kunde");
        // Only the customer's two product lines, not "Zubehör".
        AngemeldetGeladen(seite);
        // A count taken before the reload ended could still see the lines that were shown before
        // the login.
        seite.WaitForAssertion(() => Assert.Equal(2, seite.FindComponents<KategorieComp>().Count));
        Assert.DoesNotContain("Zubehör", seite.Markup);
        // The card then shows 12.50 × 0.95 = 11.875, displayed with two places as 11.88.
        await Tun(seite, () => seite.FindComponents<KategorieComp>().First().Find("img"), e => e.Click());

        // Group A price 12.50 less the seeded 5 % discount.
        seite.WaitForAssertion(() => Assert.Contains("Fr. 11.88 (5.00% Treuerabatt)", seite.Markup));
    }

    [Fact]
    public void ShowModus_KundeMitMehrerenLinien_KategorieUndAlleAnzeigen()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        var appData = ctx.Services.GetRequiredService<AppData>();
        var seite = ctx.Render<LandingPage>();
        Assert.Equal("A", seite.Instance.ShowModus);

        appData.UserKunde = true;
        appData.KundenArtikelGruppen = new List<OFArtikelgruppe> { new() { Id = "01" }, new() { Id = "02" } };
        Assert.Equal("K", seite.Instance.ShowModus);
        seite.Instance.ArtikelkatId = "01";
        Assert.Equal("P", seite.Instance.ShowModus);
        seite.Instance.ShowThemAll = true;
        // ShowThemAll makes the next read return A and the read after it P again: reading
        // ShowModus consumes the flag, so each read is asserted only once here.
        Assert.Equal("A", seite.Instance.ShowModus);
        Assert.Equal("P", seite.Instance.ShowModus);
    }

    [Fact]
    public void AppData_SteuersatzUndRabatt_NachGueltigkeit()
    {
        var appData = new AppData
        {
            SteuerSaetze = new List<OFSteuerSatzGUI>
            {
                new() { SteuerId = "N", SteuerSatz = 7.7m, GueltigVon = new DateTime(2018, 1, 1), GueltigBis = new DateTime(2023, 12, 31) },
                new() { SteuerId = "N", SteuerSatz = 8.1m, GueltigVon = new DateTime(2024, 1, 1) }
            },
            KundenRabatte = new List<OFRabattGUI> { new() { Prozent = 10m, GueltigVon = new DateTime(2024, 1, 1), GueltigBis = new DateTime(2024, 6, 30) } }
        };

        // The end date still counts as valid: on 2023-12-31 the 7.7 rate applies.
        Assert.Equal(7.7m, appData.GetSteuersatz("N", new DateTime(2023, 12, 31)).SteuerSatz);
        // An entry without GueltigBis has no end, so 8.1 still holds in 2030.
        Assert.Equal(8.1m, appData.GetSteuersatz("N", new DateTime(2030, 5, 1)).SteuerSatz);
        // An unknown tax id yields a rate of 0, not null, which is why .SteuerSatz can be read.
        Assert.Equal(0m, appData.GetSteuersatz("X", DateTime.Today).SteuerSatz);
        Assert.Equal(10m, appData.GetKundenRabatt(new DateTime(2024, 6, 30)).Prozent);
        // The discount ends on 2024-06-30 inclusive; on the day after, it falls to 0.
        Assert.Equal(0m, appData.GetKundenRabatt(new DateTime(2024, 7, 1)).Prozent);
        Assert.True(appData.HasKundeRabatt(new DateTime(2024, 6, 30), out _, out decimal prozent));
        Assert.Equal(10m, prozent);
        Assert.False(appData.HasKundeRabatt(new DateTime(2024, 7, 1), out _, out _));
    }

    [Fact]
    public void Besucher_WechseltDieProduktlinieUeberDieAdresse_DieSeiteLaedtNeu()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        var seite = ctx.Render<LandingPage>(p => p.Add(s => s.childId, 1));
        seite.WaitForAssertion(() => Assert.Contains("Artikel: 01 0101 10001", seite.Markup));

        seite.Render(p => p.Add(s => s.childId, 2));

        seite.WaitForAssertion(() => Assert.Contains("Artikel: 02 0201 20001", seite.Markup));
        Assert.False(seite.Instance.ShowSpinner);
    }

    [Fact]
    public void GetPreis_NachKundengruppe_UnbekannteGruppeGibtNull()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        var appData = ctx.Services.GetRequiredService<AppData>();
        var artikel = new OFArtikel { ArtikelId = "1", PreisVKA = 10, PreisVKB = 12, PreisVKC = 14 };
        var karte = ctx.Render<ArtikelComp>(p => p.Add(a => a.Artikel, artikel));

        appData.Kundengruppe = "B";
        Assert.Equal(12m, karte.Instance.GetPreis());
        appData.Kundengruppe = "X";
        // An unknown group gives 0 rather than any of the three prices.
        Assert.Equal(0m, karte.Instance.GetPreis());
    }

    [Fact]
    public void Translator_FaelltAufDenTextZurueck_LetzterTrefferGilt()
    {
        // Translations is static, so this test changes state that all code in the process reads.
        Translator.Translations = new List<C7TranslationEntry>
        {
            new() { Pagename = "P", Key = "K", Text = "eins" },
            new() { Pagename = "P", Key = "K", Text = "zwei" }
        };
        Assert.Equal("zwei", Translator.Translate("P", "K", "Vorgabe"));
        Assert.Equal("Vorgabe", Translator.Translate("P", "andere", "Vorgabe"));
        Translator.Translations = null;
        Assert.Equal("Vorgabe", Translator.Translate("P", "K", "Vorgabe"));
        // The static list is left empty, not null, for whoever reads it next.
        Translator.Translations = new List<C7TranslationEntry>();
    }
}
