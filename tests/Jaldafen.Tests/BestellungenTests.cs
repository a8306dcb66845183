/*
 * Checks orders and the customer dashboard, through the pages and through gRPC. Bestellen puts
 * one-line orders straight into the store under its lock, so each test sets up its own dates,
 * totals and statuses. AlsAdmin makes a bUnit context that counts as an administrator's login
 * without going through the landing page. The page tests drive the Bestellungen and Dashboard
 * grids and read the store and the JS interop calls. The gRPC tests cover date and status
 * filtering, the allowed status changes, the yearly turnover and open items, the contact history,
 * and the refusal of customers.
 */
using Bunit;
using static Jaldafen.Tests.Seiten;
using Jaldafen.Client.Pages;
using Jaldafen.Client.Services;
using Jaldafen.Server;
using Jaldafen.Shared.Helper;
using Microsoft.Extensions.DependencyInjection;
using OfosProto;
using UglyToad.PdfPig;

namespace Jaldafen.Tests;

/// <summary>
/// Rules of the orders and the customer dashboard: search criteria, status
/// handling, the turnover figures, the contact history.
/// </summary>
public class BestellungenTests
{
    /// <summary>Puts an order of one line (total incl. tax) straight into the store.</summary>
    internal static Bestellung Bestellen(JaldafenServer server, string kundeId, DateTime datum, double total, string status = "B")
    {
        // The lock is held from taking the next id until the order is added, so another caller
        // holding Sperre cannot take the same id in between.
        lock (server.Store.Sperre)
        {
            // UserId 2 is the seeded customer user, which the other tests address by that id.
            var b = new Bestellung { Id = server.Store.NaechsteBestellId(), KundeId = kundeId, UserId = 2, Datum = datum, Status = status };
            // Menge 1 with Preis and Total both equal to total makes the order's total equal to
            // the given amount.
            b.Zeilen.Add(new BestellZeile { Id = 1, ArtikelId = "01 0101 10001", ArtikelBezeichnung = "Pfeffer schwarz, ganz", Menge = 1, Preis = total, Total = total, SteuerId = "R", SteuerSatz = 2.6 });
            server.Store.Bestellungen.Add(b);
            return b;
        }
    }

    /// <summary>A bUnit context whose AppData holds the administrator's login.</summary>
    private static async Task<BunitContext> AlsAdmin(JaldafenServer server)
    {
        var ctx = server.Kontext();
        var appData = ctx.Services.GetRequiredService<AppData>();
        appData.C7Token = await server.Anmelden(server.GrpcClient(), "admin", "admin");
        // Setting the flags directly makes pages treat the context as a logged-in administrator.
        appData.Angemeldet = appData.UserAdministrator = true;
        return ctx;
    }

    /// <summary>Waits until the edit form has closed and the first row shows the text.</summary>
    private static void Gespeichert(IRenderedComponent<Bunit.Rendering.ContainerFragment> seite, string text) => seite.WaitForAssertion(() =>
    {
        Assert.Empty(seite.FindAll(".dxbl-grid-edit-form"));
        Assert.Contains(text, seite.Find("tr.dxbl-grid-data-row").TextContent);
    });

    [Fact]
    public async Task Bestellungen_SuchenStatusSetzenLoeschenUndReportAlsPdf()
    {
        using var server = new JaldafenServer();
        using var ctx = await AlsAdmin(server);
        // Two orders today and one from a year ago: the default search shows only the two.
        Bestellung erste = Bestellen(server, "K1000", DateTime.Today, 61.30);
        Bestellung zweite = Bestellen(server, "K1000", DateTime.Today, 12.50);
        Bestellen(server, "K1000", DateTime.Today.AddYears(-1), 99);
        var seite = ImDiv<Bestellungen>(ctx);
        seite.WaitForAssertion(() => Assert.Equal(2, seite.FindAll("tr.dxbl-grid-data-row").Count));
        // The start date is moved to 1 January of last year, and OK reruns the search, which
        // brings in the old order.
        seite.Find("input.dxbl-date-edit").Change($"01.01.{DateTime.Today.Year - 1}");
        await seite.InvokeAsync(() => seite.FindAll("button").First(b => b.TextContent == "OK").Click());
        seite.WaitForAssertion(() => Assert.Equal(3, seite.FindAll("tr.dxbl-grid-data-row").Count));

        await seite.InvokeAsync(() => seite.FindAll("button.dxbl-grid-edit-btn")[0].Click());
        // Option "2" in the status select is expected to show as "geliefert" and to be stored as
        // "G".
        seite.Find(".dxbl-grid-edit-form select").Change("2");
        seite.Find("button.dxbl-grid-save-btn").Click();
        Gespeichert(seite, "geliefert");
        // Row 0 is expected to be erste and row 1 zweite, as the assertions below check.
        await seite.InvokeAsync(() => seite.FindAll("button.dxbl-grid-delete-btn")[1].Click());
        seite.WaitForAssertion(() => Assert.Equal(2, seite.FindAll("tr.dxbl-grid-data-row").Count));
        // Details produces the PDF report, which the page hands to JavaScript as
        // downloadFromByteArray.
        await seite.InvokeAsync(() => seite.FindAll("button").First(b => b.TextContent.Contains("Details")).Click());

        seite.WaitForState(() => ctx.JSInterop.Invocations.Any(i => i.Identifier == "downloadFromByteArray"));
        object aufruf = ctx.JSInterop.Invocations.Single(i => i.Identifier == "downloadFromByteArray").Arguments[0]!;
        // The interop argument's type is not known here, so FileName and ByteArray are read by
        // reflection.
        string Feld(string name) => (string)aufruf.GetType().GetProperty(name)!.GetValue(aufruf)!;
        Assert.Equal("G", erste.Status);
        Assert.DoesNotContain(zweite, server.Store.Bestellungen);
        Assert.Equal($"temp.{erste.Id}.pdf", Feld("FileName"));
        // The base64 content is decoded and opened with PdfPig, and the text of all pages is
        // joined for the checks.
        using var pdf = PdfDocument.Open(Convert.FromBase64String(Feld("ByteArray")));
        string text = string.Join(" ", pdf.GetPages().Select(p => p.Text));
        Assert.Contains("Gewürzhaus Muster AG", text);
        Assert.Contains("61.30", text);
    }

    [Fact]
    public async Task Dashboard_KundeWaehlenZahlenBestellungenUndKontakteVerwalten()
    {
        using var server = new JaldafenServer();
        using var ctx = await AlsAdmin(server);
        // 100 this year and 50 last year give one chart item per year.
        Bestellen(server, "K1000", DateTime.Today, 100);
        Bestellen(server, "K1000", DateTime.Today.AddYears(-1), 50);
        var seite = ImDiv<Dashboard>(ctx);
        seite.WaitForAssertion(() => Assert.Contains("K1000", seite.Find("select").TextContent));

        // Option "0" is the first customer, K1000, whose orders and contacts then load.
        seite.Find("select").Change("0");
        seite.WaitForAssertion(() => Assert.Equal(2, seite.FindAll("tr.dxbl-grid-data-row").Count));
        // The chart is ordered oldest year first, so 50 precedes 100.
        Assert.Equal(new[] { 50m, 100m }, seite.FindComponent<Dashboard>().Instance.ChartItems.Select(c => c.Umsatz));
        Assert.Equal(2, seite.FindAll("rect.dxbl-chart-bar").Count);
        // The customer's phone number shows in a read-only input once the customer is chosen.
        Assert.Equal("+41 61 555 20 00", seite.FindAll("input").First(i => i.GetAttribute("value")?.StartsWith("+41") == true).GetAttribute("value"));

        await seite.InvokeAsync(() => seite.Find("button.dxbl-grid-new-btn").Click());
        // Contact kind option "0" is expected to show as "Telefon" in the saved row.
        seite.Find(".dxbl-grid-edit-form select").Change("0");
        seite.Find(".dxbl-grid-edit-form textarea").Change("Anruf wegen Lieferung");
        seite.Find("button.dxbl-grid-save-btn").Click();
        Gespeichert(seite, "Telefon");
        await seite.InvokeAsync(() => seite.Find("button.dxbl-grid-edit-btn").Click());
        seite.Find(".dxbl-grid-edit-form textarea").Change("Rückruf erledigt");
        seite.Find("button.dxbl-grid-save-btn").Click();
        Gespeichert(seite, "Rückruf erledigt");
        // After the edit, the store holds one entry, so the edit replaced the contact and did not
        // add a second one.
        Assert.Equal("Rückruf erledigt", Assert.Single(server.Store.KundenKontakte).Vermerk);
        await seite.InvokeAsync(() => seite.Find("button.dxbl-grid-delete-btn").Click());
        seite.WaitForAssertion(() => Assert.Empty(server.Store.KundenKontakte));
    }

    [Fact]
    public async Task ReadBestellungen_FiltertNachKundeOffenenUndDatumTageweise()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");
        int jahr = DateTime.Today.Year;
        Bestellung spaet = Bestellen(server, "K1000", new DateTime(jahr, 12, 31, 18, 0, 0), 10);
        // Status "F" marks the order as invoiced, which NurOffene excludes.
        Bestellen(server, "K1000", new DateTime(jahr, 3, 1), 20, "F");
        Bestellen(server, "K1000", new DateTime(jahr - 1, 6, 1), 30);
        Bestellen(server, "K2000", new DateTime(jahr, 3, 1), 40);

        ReadBestellungResponse antwort = await client.ReadBestellungenAsync(new ReadBestellungRequest
        {
            Token = token, KundeId = "K1000", NurOffene = true,
            DatumVon = DateMgr.ConvertToTimestamp(new DateTime(jahr, 1, 1)), DatumBis = DateMgr.ConvertToTimestamp(new DateTime(jahr, 12, 31))
        });

        // The order of 31.12. evening lies in a range ending 31.12. 00:00; the invoiced one, last
        // year's and the other customer's are left out. The address comes from the customer user.
        OFKomplettBestellung b = Assert.Single(antwort.Bestellungen);
        Assert.Equal(spaet.Id, b.Id);
        Assert.Equal("Gewürzhaus Muster AG", b.KundeName);
        Assert.Equal("bestellt", b.Status.Bezeichnung);
        // The single order line is counted in AnzahlZeilen.
        Assert.Equal(1, b.AnzahlZeilen);
    }

    [Fact]
    public async Task UpdateUndDelete_HaltenDieStatusregeln()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");
        Bestellung offen = Bestellen(server, "K1000", DateTime.Today, 10);
        Bestellung fakturiert = Bestellen(server, "K1000", DateTime.Today, 20, "F");
        // Every update sends a new status together with the internal remark "x", so an allowed
        // change shows up in both fields.
        Task<UpdateBestellungResponse> Setze(Bestellung b, string status) => client.UpdateBestellungAsync(new UpdateBestellungRequest
        {
            Token = token, Bestellung = new OFKomplettBestellung { Id = b.Id, Status = new OFBestellStatus { Id = status }, BemerkungIntern = "x" }
        }).ResponseAsync;

        // "X" is not a known status.
        Assert.False((await Setze(offen, "X")).Success);
        // Setting the invoiced status by hand is refused, as is leaving it again in the next call.
        Assert.False((await Setze(offen, "F")).Success);
        Assert.False((await Setze(fakturiert, "G")).Success);
        Assert.True((await Setze(offen, "G")).Success);
        // An invoiced order cannot be deleted.
        Assert.False((await client.DeleteBestellungAsync(new DeleteBestellungRequest { Token = token, BestellId = fakturiert.Id })).Success);

        // The store changes the same instance that Bestellen added, so the returned reference
        // shows the update.
        Assert.Equal(("G", "x"), (offen.Status, offen.BemerkungIntern));
        Assert.Equal("F", fakturiert.Status);
        Assert.Equal(2, server.Store.Bestellungen.Count);
    }

    [Fact]
    public async Task ReadKundenInfo_UmsatzJahrUndVorjahrUndOffenePosten()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");
        // For the reference date in 2025: 100.10 + 50.05 = 150.15 in 2025 and 70 in 2024. The 2023
        // order and K2000's order do not count.
        Bestellen(server, "K1000", new DateTime(2025, 2, 1), 100.10);
        Bestellen(server, "K1000", new DateTime(2025, 11, 30), 50.05, "F");
        Bestellen(server, "K1000", new DateTime(2024, 5, 1), 70);
        Bestellen(server, "K1000", new DateTime(2023, 5, 1), 999, "F");
        Bestellen(server, "K2000", new DateTime(2025, 5, 1), 500);

        ReadKundenInfoResponse antwort = await client.ReadKundenInfoAsync(new ReadKundenInfoRequest
        {
            Token = token, KundeId = "K1000", Datum = DateMgr.ConvertToTimestamp(new DateTime(2025, 6, 15))
        });

        Assert.True(antwort.Success, antwort.Message);
        Assert.Equal((2025, 150.15, 2024, 70.0), (antwort.Info.Jahr, antwort.Info.Umsatz, antwort.Info.VorJahr, antwort.Info.UmsatzVj));
        // open items: the orders not yet invoiced, whatever their year
        Assert.Equal(170.10, antwort.Info.OffenePosten);
        // The customer number comes back as the number 1000.
        Assert.Equal(1000, antwort.Info.DebiNbr);
    }

    [Fact]
    public async Task WriteKundenHistory_KenntNurBekannteKontaktartenUndKunden()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");
        // The entry sends its own kind text "Sonstiges", which the store must not keep.
        OFHistory Eintrag(string art) => new() { Datum = DateMgr.ConvertToTimestamp(DateTime.Today), KontaktArt = new OFKontaktart { Id = art, Bezeichnung = "Sonstiges" }, Vermerk = "Anruf" };

        // "Z" is not a known contact kind.
        var unbekannteArt = await client.WriteKundenHistoryAsync(new WriteHistoryRequest { Token = token, KundeId = "K1000", HistoryEntry = Eintrag("Z") });
        // K9999 is not a known customer.
        var unbekannterKunde = await client.WriteKundenHistoryAsync(new WriteHistoryRequest { Token = token, KundeId = "K9999", HistoryEntry = Eintrag("T") });
        var neu = await client.WriteKundenHistoryAsync(new WriteHistoryRequest { Token = token, KundeId = "K1000", HistoryEntry = Eintrag("T") });
        // The list is read after the three writes; only the valid one may be stored.
        ReadHistoryResponse liste = await client.ReadKundenHistoryAsync(new ReadHistoryRequest { Token = token, KundeId = "K1000" });

        Assert.False(unbekannteArt.Success);
        Assert.False(unbekannterKunde.Success);
        Assert.True(neu.Success, neu.Message);
        // the text of the kind comes from the store, not from the client's copy
        Assert.Equal("Telefon", Assert.Single(liste.HistoryEntries).KontaktArt.Bezeichnung);
    }

    [Fact]
    public async Task Bestellaufrufe_SindKundenVerwehrt()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "kunde", "kunde");
        Bestellen(server, "K1000", DateTime.Today, 10);

        // Even reading the customer's own orders is refused to a customer's token.
        ReadBestellungResponse antwort = await client.ReadBestellungenAsync(new ReadBestellungRequest { Token = token, KundeId = "K1000" });

        Assert.False(antwort.Success);
        Assert.Equal(JaldafenService.ZugriffVerweigert, antwort.Message);
    }
}
