/*
 * Takes a customer through the cart on rendered pages. KundeImShop logs in and opens a line,
 * Bestellen orders from an article card's popup, and a Warenkorb page rendered later in the same
 * context reads the cart from the AppData that the landing page filled. Sent orders are checked in
 * server.Store, which one test also changes to make sending fail. The last two tests work without
 * the shop page: one on BestellungComp alone, one on AddBestellung over gRPC.
 */
using System.Globalization;
using AngleSharp.Dom;
using Bunit;
using DevExpress.Blazor;
using Jaldafen.Client.Pages;
using Jaldafen.Client.Pages.Components;
using Jaldafen.Client.Services;
using Jaldafen.Shared.BOS;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using OfosProto;

namespace Jaldafen.Tests;

/// <summary>
/// An article into the cart, the cart with remove, clear and send; and the rules they rest on.
/// </summary>
public class WarenkorbTests
{
    /// <summary>Logs the seeded customer in on the landing page and opens the line "Gewürze".</summary>
    private static async Task<IRenderedComponent<LandingPage>> KundeImShop(BunitContext ctx)
    {
        var seite = ctx.Render<LandingPage>();
        seite.WaitForAssertion(() => Assert.Contains("Gewürze", seite.Markup));
        await ShopTests.Anmelden(seite, "kunde", "kunde");
        // The test waits for the login's reload and then for the customer's two lines, so the
        // click below cannot hit cards that the reload replaces.
        ShopTests.AngemeldetGeladen(seite);
        seite.WaitForAssertion(() => Assert.Equal(2, seite.FindComponents<KategorieComp>().Count));
        await Tun(seite, () => seite.FindComponents<KategorieComp>().First().Find("img"), e => e.Click());
        seite.WaitForAssertion(() => Assert.Contains("Artikel: 01 0101 10002", seite.Markup));
        return seite;
    }

    /// <summary>Orders an article from its card: Bestellen, the quantity, Bestellen in the popup.</summary>
    private static async Task Bestellen(IRenderedComponent<LandingPage> seite, string artikelId, string menge)
    {
        // The card is picked by its component's article, and Single fails unless the page shows it
        // exactly once.
        var karte = seite.FindComponents<ArtikelComp>().Single(k => k.Instance.Artikel.ArtikelId == artikelId);
        await Tun(karte, () => karte.FindAll("button").First(b => b.TextContent.Trim() == "Bestellen"), e => e.Click());
        // The quantity goes into the DevExpress spin edit inside the card's popup.
        await Tun(karte, () => karte.Find(".dxbl-spin-edit input"), e => e.Change(menge));
        // The popup's footer holds a second Bestellen button, which confirms the order; the card's
        // own button only opened the popup.
        await Tun(karte, () => karte.FindAll(".dxbl-popup-footer button").First(b => b.TextContent.Trim() == "Bestellen"), e => e.Click());
    }

    private static Task Tun<T>(IRenderedComponent<T> cut, Func<IElement> finden, Action<IElement> tun) where T : IComponent =>
        ShopTests.Tun(cut, finden, tun);

    /// <summary>Clicks "Entfernen" on the cart's line of an article and waits until one line is left.</summary>
    private static async Task Entfernen(IRenderedComponent<DxFormLayout> korb, string artikel)
    {
        // The row is found by text anywhere in it, such as the article name, and its first button
        // is taken as Entfernen.
        await Tun(korb, () => korb.FindAll("tr.dxbl-grid-data-row").Single(r => r.TextContent.Contains(artikel)).QuerySelector("button")!, e => e.Click());
        // Waiting for exactly one remaining row means the helper fits only a cart of two lines.
        korb.WaitForAssertion(() => Assert.Single(korb.FindAll("tr.dxbl-grid-data-row")));
    }

    private static bool HatButton(IRenderedComponent<LandingPage> seite, string text) =>
        seite.FindAll("button").Any(b => b.TextContent.Trim() == text);

    [Fact]
    public async Task Kunde_BestelltEinenArtikelInDenWarenkorb()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        var appData = ctx.Services.GetRequiredService<AppData>();
        var seite = await KundeImShop(ctx);
        // Before any order the page has no cart button.
        Assert.False(HatButton(seite, "Warenkorb"));

        await Bestellen(seite, "01 0101 10001", "3");

        seite.WaitForAssertion(() => Assert.True(HatButton(seite, "Warenkorb")));
        Assert.Equal("Ihr Warenkorb enthält 1 Bestellung.", appData.WarenkorbMsg);
        // Traced: 3 × 12.50 = 37.50, 5 % of that is 1.875, so net is 35.625; 2.6 % tax is 0.92625,
        // the total 36.55125, and the nearest 0.05 is 36.55.
        var pos = Assert.Single(appData.Warenkorb);
        // Group A list price 12.50; the popup takes the 5 % off the line once (1.875) and adds
        // 2.6 % tax; the total is rounded to 0.05.
        Assert.Equal(("01 0101 10001", "K1000", 3m, 12.50m, 36.55m), (pos.ArtikelId, pos.KundeId, pos.Menge, pos.Preis, pos.Total));
        Assert.Equal((1.875m, 2.6m), (pos.Rabatt, pos.SteuerSatz));
    }

    [Fact]
    public async Task Warenkorb_ListetEntferntUndSchicktDieBestellungAb()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        var appData = ctx.Services.GetRequiredService<AppData>();
        var shop = await KundeImShop(ctx);
        await Bestellen(shop, "01 0101 10002", "1");
        await Bestellen(shop, "01 0101 10001", "3");
        Assert.Equal("Ihr Warenkorb enthält 2 Bestellungen.", appData.WarenkorbMsg);
        // Set so that numbers render with the "." separator that the summary texts below expect.
        CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("en-US");

        var seite = ctx.Render<Warenkorb>();
        // The page's markup opens with a <head> block, so its DOM is searched within the form layout.
        var korb = seite.FindComponent<DxFormLayout>();
        // There is one row for each of the two orders.
        Assert.Equal(2, korb.FindAll("tr.dxbl-grid-data-row").Count);
        await Entfernen(korb, "Pfeffer weiss, gemahlen");

        // An article ordered after a removal gets an Id of its own, so "Entfernen" removes its line.
        await Bestellen(shop, "01 0102 10003", "1");
        // The page is rendered anew so that it reads the cart that now holds the new order.
        seite = ctx.Render<Warenkorb>();
        korb = seite.FindComponent<DxFormLayout>();
        await Entfernen(korb, "Paprika edelsüss");
        // The remaining line is 3 × 01 0101 10001: net 35.625 shows as 35.63, tax 0.92625 as 0.93,
        // and the stored total as 36.55.
        Assert.Equal("01 0101 10001", Assert.Single(appData.Warenkorb).ArtikelId);
        // The totals row: Netto, Steuer, Total of the remaining line.
        Assert.Equal(new[] { "35.63", "0.93", "36.55" }, korb.FindAll(".dxbl-grid-summary").Select(s => s.TextContent));

        await Tun(korb, () => korb.FindAll("button").First(b => b.TextContent.Trim() == "Abschicken"), e => e.Click());

        seite.WaitForAssertion(() => Assert.Contains("Vielen Dank. Ihre Bestellung wurde verschickt.", seite.Markup));
        Assert.Empty(appData.Warenkorb);
        Assert.Equal(string.Empty, appData.WarenkorbMsg);
        // The order reached the server's store with status B and only the line left after the
        // removals; the proto fields are doubles, hence the double tuple below.
        var bestellung = Assert.Single(server.Store.Bestellungen);
        var zeile = Assert.Single(bestellung.Zeilen);
        Assert.Equal(("K1000", "B", "01 0101 10001"), (bestellung.KundeId, bestellung.Status, zeile.ArtikelId));
        Assert.Equal((3.0, 12.50, 1.875, 36.55), (zeile.Menge, zeile.Preis, zeile.Rabatt, zeile.Total));
    }

    [Fact]
    public async Task Warenkorb_MisslungenesAbschickenBehaeltDieBestellung()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        var appData = ctx.Services.GetRequiredService<AppData>();
        var shop = await KundeImShop(ctx);
        await Bestellen(shop, "01 0101 10001", "3");
        // meanwhile the article has left the range
        server.Store.Artikel.RemoveAll(a => a.ArtikelId == "01 0101 10001");

        var seite = ctx.Render<Warenkorb>();
        var korb = seite.FindComponent<DxFormLayout>();
        await Tun(korb, () => korb.FindAll("button").First(b => b.TextContent.Trim() == "Abschicken"), e => e.Click());

        seite.WaitForAssertion(() => Assert.Contains("Artikel 01 0101 10001 ist unbekannt.", seite.Markup));
        // A failed send keeps the cart as it was and enables Abschicken again for another try.
        Assert.Equal("01 0101 10001", Assert.Single(appData.Warenkorb).ArtikelId);
        Assert.False(korb.FindAll("button").First(b => b.TextContent.Trim() == "Abschicken").HasAttribute("disabled"));
    }

    [Fact]
    public async Task Warenkorb_LoeschenLeertIhnUndFuehrtZumShop_LeererWarenkorbAuch()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        var appData = ctx.Services.GetRequiredService<AppData>();
        var nav = ctx.Services.GetRequiredService<NavigationManager>();
        // The cart is filled in AppData directly; the page needs no login to show it.
        appData.Warenkorb.Add(new OFBestellungGUI { Id = 1, ArtikelId = "01 0101 10001", Menge = 1, Preis = 12.5m, Total = 12.5m });

        // The page's markup opens with a <head> block, so its DOM is searched within the form layout.
        var korb = ctx.Render<Warenkorb>().FindComponent<DxFormLayout>();
        await Tun(korb, () => korb.FindAll("button").First(b => b.TextContent.Trim() == "Warenkorb löschen"), e => e.Click());

        Assert.Empty(appData.Warenkorb);
        Assert.EndsWith("/LandingPage", nav.Uri);
        // Opening the cart page while the cart is empty also leads back to the landing page.
        nav.NavigateTo("/Warenkorb");
        ctx.Render<Warenkorb>();
        Assert.EndsWith("/LandingPage", nav.Uri);
    }

    [Fact]
    public void BestellungComp_RechnetRabattSteuerUndGerundetesTotalBeiNeuerMenge()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();
        var appData = ctx.Services.GetRequiredService<AppData>();
        // Neither entry has GueltigBis, so both hold today.
        appData.KundenRabatte = new List<OFRabattGUI> { new() { Bezeichnung = "Aktion", Prozent = 10m, GueltigVon = new DateTime(2020, 1, 1) } };
        appData.SteuerSaetze = new List<OFSteuerSatzGUI> { new() { SteuerId = "N", SteuerSatz = 8.1m, Bezeichnung = "MWST", GueltigVon = new DateTime(2020, 1, 1) } };
        var bestellung = new OFBestellungGUI { Menge = 1m, Preis = 20m };

        var dialog = ctx.Render<BestellungComp>(p => p
            .Add(c => c.Bestellung, bestellung)
            .Add(c => c.Artikel, new OFArtikel { ArtikelId = "1", Bezeichnung = "Zimt", SteuerId = "N" }));
        // Changing the spin edit's quantity makes the dialog recompute discount, tax and total
        // into the same OFBestellungGUI object it was given.
        dialog.Find(".dxbl-spin-edit input").Change("3");

        // 3 x 20.00 = 60.00, 10 % = 6.00 off, 54.00 net, 8.1 % = 4.374 tax, 58.374 rounds to 58.35.
        Assert.Equal((6m, 54m, 4.374m, 58.35m), (bestellung.Rabatt, dialog.Instance.TotalNetto, bestellung.Steuer, bestellung.Total));
        // The discount's Bezeichnung and percentage appear in the dialog's text.
        Assert.Contains("Sie geniessen Aktion 10", dialog.Markup);
    }

    [Fact]
    public async Task AddBestellung_WeistNichtKundenLeereWarenkoerbeUndUnbekannteArtikelAb()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        // An admin login yields a valid token that is not a customer's.
        string admin = await server.Anmelden(client, "admin", "admin");
        string kunde = await server.Anmelden(client, "kunde", "kunde");
        var zeile = new OFBestellung { ArtikelId = "01 0101 10001", Menge = 1, Preis = 12.5, Total = 12.5 };

        var nichtKunde = new AddBestellungRequest { Token = admin, Bestellungen = { zeile } };
        var leer = new AddBestellungRequest { Token = kunde };
        // With one known and one unknown article, the whole request is refused with a message
        // naming the unknown one.
        var unbekannt = new AddBestellungRequest { Token = kunde, Bestellungen = { zeile, new OFBestellung { ArtikelId = "99999", Menge = 1 } } };
        var fremd = new AddBestellungRequest { Token = "falsch", Bestellungen = { zeile } };

        Assert.Equal("Nur Kunden können bestellen.", (await client.AddBestellungAsync(nichtKunde)).Message);
        Assert.Equal("Der Warenkorb ist leer.", (await client.AddBestellungAsync(leer)).Message);
        Assert.Equal("Artikel 99999 ist unbekannt.", (await client.AddBestellungAsync(unbekannt)).Message);
        // An unknown token gets the same message as a refused login.
        Assert.Equal("Zugriff verweigert!", (await client.AddBestellungAsync(fremd)).Message);
        // None of the four requests stored anything, not even the known line sent beside the
        // unknown one.
        Assert.Empty(server.Store.Bestellungen);
    }
}
