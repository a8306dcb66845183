/*
 * Tests the reporting jobs both through the Reporting and ReportViewer pages in bUnit and through
 * direct gRPC calls to an in-process server. Orders are added to the Store with the Bestellung
 * helper. Reports come back as PDF or Excel bytes, are read with PdfPig and ClosedXML, and their
 * text or cell values are checked. The rules pinned are the prices valid on a reference date,
 * which orders an invoicing run picks, and that posting marks an order invoiced and works only
 * once. Page tests log in with AlsAdmin and find elements by their DevExpress CSS classes.
 */
using Bunit;
using static Jaldafen.Tests.Seiten;
using ClosedXML.Excel;
using Jaldafen.Client.Pages;
using Jaldafen.Client.Services;
using Jaldafen.Server;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Jaldafen.Shared.Helper;
using OfosProto;
using UglyToad.PdfPig;

namespace Jaldafen.Tests;

/// <summary>The rules the reporting jobs rest on: prices of the date, the invoicing run, posting once.</summary>
public class ReportingTests
{
    /// <summary>
    /// The text of all pages is joined with line breaks, so one Contains covers the whole document.
    /// </summary>
    internal static string PdfText(Google.Protobuf.ByteString pdf)
    {
        using var doc = PdfDocument.Open(pdf.ToByteArray());
        return string.Join("\n", doc.GetPages().Select(p => p.Text));
    }

    /// <summary>
    /// One line: 2 × 8.40 = 16.80 net plus 0.44 tax is 17.24, which the invoicing test expects as
    /// 17.25. The status letter and the date decide whether a run takes the order.
    /// </summary>
    internal static Bestellung Bestellung(int id, string kundeId, string status, DateTime datum) => new()
    {
        Id = id, KundeId = kundeId, UserId = 2, Datum = datum, Status = status,
        Zeilen = { new BestellZeile { Id = 1, ArtikelId = "01 0101 10002", ArtikelBezeichnung = "Pfeffer weiss, gemahlen", Menge = 2, Preis = 8.40, SteuerId = "R", SteuerSatz = 2.6, Steuer = 0.44 } }
    };

    /// <summary>The server's bUnit context, logged in as admin.</summary>
    internal static async Task<BunitContext> AlsAdmin(JaldafenServer server)
    {
        var ctx = server.Kontext();
        AppData app = ctx.Services.GetRequiredService<AppData>();
        // A separate gRPC client logs in; its token then serves the page's own client against the
        // same server.
        app.C7Token = await server.Anmelden(server.GrpcClient(), "admin", "admin");
        // The flags are set directly, so the page treats the session as an administrator.
        app.Angemeldet = app.UserAdministrator = true;
        return ctx;
    }

    [Fact]
    public async Task ArtikellisteUndPreislisteAlsPdfUndExcelHerunterladen()
    {
        using var server = new JaldafenServer();
        using var ctx = await AlsAdmin(server);
        var seite = ImDiv<Reporting>(ctx);
        var laden = new List<(string Datei, byte[] Inhalt)>();
        void Herunterladen(int bericht, bool excel, string? stichtag = null)
        {
            // bericht is the option index in the report list: 0 gives Artikelliste and 1 gives
            // Preisliste, as the file names asserted below show.
            seite.FindAll("[role=option]")[bericht].Click();
            seite.Find("button.orientbutton").Click();
            // A reference date is typed only for the price list; ticking the checkbox switches the
            // output from PDF to xlsx.
            if (stichtag != null) seite.Find(".dxbl-popup input.dxbl-date-edit").Change(stichtag);
            if (excel) seite.Find(".dxbl-popup input[type=checkbox]").Change(true);
            seite.Find(".dxbl-popup-footer button.orientbutton").Click();
            // Each download adds one JS call, so after n earlier downloads the (n+1)-th call marks
            // this one as done.
            seite.WaitForAssertion(() => Assert.Equal(laden.Count + 1, ctx.JSInterop.Invocations["downloadFromByteArray"].Count));
            // The last call's first argument carries FileName and ByteArray; both are read by
            // reflection, and the base64 content is decoded.
            object arg = ctx.JSInterop.Invocations["downloadFromByteArray"][^1].Arguments[0]!;
            string Feld(string name) => (string)arg.GetType().GetProperty(name)!.GetValue(arg)!;
            laden.Add((Feld("FileName"), Convert.FromBase64String(Feld("ByteArray"))));
            // Waiting for the popup to close keeps the next download from clicking into the old
            // dialog.
            seite.WaitForAssertion(() => Assert.Empty(seite.FindAll(".dxbl-popup")));
        }

        Herunterladen(0, excel: false);
        Herunterladen(0, excel: true);
        Herunterladen(1, excel: false, stichtag: "01.06.2023");
        Herunterladen(1, excel: true, stichtag: "01.06.2023");

        // The date 01.06.2023 appears as 20230601 in both price list file names.
        Assert.Equal(new[] { "Artikelliste.pdf", "Artikelliste.xlsx", "Preisliste_20230601.pdf", "Preisliste_20230601.xlsx" }, laden.Select(l => l.Datei));
        Assert.Contains("Safranfäden (ausgelaufen)", PdfText(Google.Protobuf.ByteString.CopyFrom(laden[0].Inhalt)));
        // 11.90 is the price valid on the reference date; the Excel sheet must hold it in column 6
        // of the same article's row.
        Assert.Contains("11.90", PdfText(Google.Protobuf.ByteString.CopyFrom(laden[2].Inhalt)));
        using var mappe = new XLWorkbook(new MemoryStream(laden[3].Inhalt));
        Assert.Contains(mappe.Worksheet(1).RowsUsed(), r => r.Cell(1).GetString() == "01 0101 10001" && r.Cell(6).GetDouble() == 11.90);
    }

    [Fact]
    public async Task ViewerZeigtListenFakturiertUndVerbucht()
    {
        using var server = new JaldafenServer();
        using var ctx = await AlsAdmin(server);
        // Two delivered orders of today, for different customers, give the invoice report
        // something to show and post.
        server.Store.Bestellungen.AddRange(new[] { Bestellung(1, "K1000", "G", DateTime.Today), Bestellung(2, "K2000", "G", DateTime.Today) });
        var seite = ImDiv<ReportViewer>(ctx);
        string Dokument()
        {
            // The PDF sits inline in the object's data attribute; the base64 between the first
            // comma and the first '#' is decoded and its text read.
            string data = seite.Find("object.dxbl-report-document").GetAttribute("data")!;
            return PdfText(Google.Protobuf.ByteString.FromBase64(data[(data.IndexOf(',') + 1)..data.IndexOf('#')]));
        }
        // The page renders again after each answer (ShowTimer), so an element found may be stale: retry.
        void Klick(string wo) => seite.WaitForAssertion(() => seite.Find(wo).Click());
        void Bericht(int nr)
        {
            seite.WaitForAssertion(() => seite.Find("select.dxbl-combobox-input").Change(nr.ToString()));
            Klick("button[title='Report aufbereiten']");
        }

        // Report 0 shows directly; report 1 opens a dialog that is confirmed with its defaults.
        Bericht(0);
        seite.WaitForAssertion(() => Assert.Contains("Pfeffer schwarz, ganz", Dokument()));
        Bericht(1);
        Klick(".dxbl-popup-footer button.orientbutton");
        seite.WaitForAssertion(() => Assert.Contains("Preis-Liste", Dokument()));
        Bericht(2);
        // Report 2's dialog has a select with an option 0; that option's parent select is set to 0
        // before confirming.
        seite.WaitForAssertion(() => seite.Find(".dxbl-popup select option[value='0']").ParentElement!.Change("0"));
        Klick(".dxbl-popup-footer button.orientbutton");
        seite.WaitForAssertion(() => Assert.Contains("Rechnung 1", Dokument()));
        // After posting, order 1 must be F and order 2 still G, and the posting button must be
        // gone.
        Klick("button[name=BT_VERBUCHEN]");

        seite.WaitForAssertion(() => Assert.Contains("Alles verbucht.", seite.Markup));
        Assert.Equal(new[] { "F", "G" }, server.Store.Bestellungen.Select(b => b.Status));
        Assert.Empty(seite.FindAll("button[name=BT_VERBUCHEN]"));
    }

    [Fact]
    public async Task Viewer_PreislisteOhneServer_MeldetEsUndGibtDieSeiteFrei()
    {
        // No using here: the server is disposed in the middle of the test to cut the connection.
        var server = new JaldafenServer();
        using var ctx = await AlsAdmin(server);
        var seite = ImDiv<ReportViewer>(ctx);
        seite.WaitForAssertion(() => seite.Find("select.dxbl-combobox-input").Change("1"));
        seite.WaitForAssertion(() => seite.Find("button[title='Report aufbereiten']").Click());
        seite.WaitForAssertion(() => seite.Find(".dxbl-popup-footer button.orientbutton"));
        // the backend is gone (network failure)
        server.Dispose();

        // This confirm fails on the network; the page must hide its timer and set an error text
        // instead of waiting on.
        seite.WaitForAssertion(() => seite.Find(".dxbl-popup-footer button.orientbutton").Click());

        seite.WaitForAssertion(() => Assert.False(seite.FindComponent<ReportViewer>().Instance.TimerVisible));
        Assert.NotEmpty(seite.FindComponent<ReportViewer>().Instance.Fehlertext);
    }

    [Fact]
    public async Task PreisListe_ZeigtDiePreiseDesStichtags()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");
        var stichtag = DateMgr.ConvertToTimestamp(new DateTime(2023, 6, 1));

        var pdf = await client.GetRepPreisListReportAsync(new RepPreisListeRequest { Token = token, DatumPer = stichtag });
        var excel = await client.GetRepPreisListReportAsync(new RepPreisListeRequest { Token = token, DatumPer = stichtag, Excel = true });
        string kunde = await server.Anmelden(client, "kunde", "kunde");
        // The customer's request carries no date at all and must be refused with ZugriffVerweigert
        // as its message.
        var verweigert = await client.GetRepPreisListReportAsync(new RepPreisListeRequest { Token = kunde });

        // 01 0101 10001 cost 11.90 for group A until 2023; 12.50 is valid only from 2024. 01 0102 10009 is inactive.
        string text = PdfText(pdf.Report.DocBuffer);
        Assert.Contains("11.90", text);
        Assert.DoesNotContain("12.50", text);
        Assert.DoesNotContain("01 0102 10009", text);
        using var mappe = new XLWorkbook(new MemoryStream(excel.Report.DocBuffer.ToByteArray()));
        // Single() also requires that the article fills exactly one row of the sheet.
        var zeile = mappe.Worksheet(1).RowsUsed().Single(r => r.Cell(1).GetString() == "01 0101 10001");
        Assert.Equal(11.90, zeile.Cell(6).GetDouble());
        Assert.Equal("Preisliste_20230601.xlsx", excel.Report.DocFilename);
        Assert.Equal(JaldafenService.ZugriffVerweigert, verweigert.Message);
    }

    [Fact]
    public async Task Fakturalauf_NimmtNurGelieferteNochNichtFakturierteBestellungenBisZumDatum()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");
        var bis = new DateTime(2025, 3, 31);
        // Five orders, each testing one rule: 1 qualifies, 2 has status B, 3 is already F, 4 is
        // one day past the end date, and 5 belongs to K2000.
        server.Store.Bestellungen.AddRange(new[]
        {
            Bestellung(1, "K1000", "G", bis), Bestellung(2, "K1000", "B", bis), Bestellung(3, "K1000", "F", bis),
            Bestellung(4, "K1000", "G", bis.AddDays(1)), Bestellung(5, "K2000", "G", bis)
        });
        var anfrage = new ReadFakturaInputRequest { Token = token, KundeId = "K1000", FakturaDatum = DateMgr.ConvertToTimestamp(bis), DatumBis = DateMgr.ConvertToTimestamp(bis) };

        var kunde = await client.GenerateFakturaLaufAsync(anfrage);
        // With KundeId empty, the same request covers all customers, so order 5 joins order 1.
        anfrage.KundeId = string.Empty;
        var alle = await client.GenerateFakturaLaufAsync(anfrage);

        Assert.Equal(new[] { 1 }, kunde.Bestllungen.Select(b => b.Id));
        Assert.Equal(new[] { 1, 5 }, alle.Bestllungen.Select(b => b.Id));
        // The run returns one PDF per order, matched by BesId, beside the combined report.
        Assert.Equal(new[] { 1, 5 }, alle.Pdfs.Select(p => p.BesId));
        // 2 x 8.40 net plus 0.44 tax, rounded to five hundredths.
        Assert.Contains("17.25", PdfText(kunde.Pdfs[0].DocBuffer));
        Assert.Contains("Rechnung 1", PdfText(kunde.Report.DocBuffer));
        // Generating the run alone leaves order 1 in status G.
        Assert.Equal("G", server.Store.Bestellungen[0].Status);
    }

    [Fact]
    public async Task Verbuchen_MarkiertFakturiertUndNurEinmal()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");
        server.Store.Bestellungen.Add(Bestellung(7, "K1000", "G", DateTime.Today));
        var lauf = await client.GenerateFakturaLaufAsync(new ReadFakturaInputRequest { Token = token, KundeId = "K1000" });
        // The run's orders and PDFs are passed unchanged into the posting request.
        var buchung = new WriteFakturaRequest { Token = token, Rechnungen = { lauf.Bestllungen }, Pdfs = { lauf.Pdfs } };

        var erste = await client.WriteFakturaToFinanceAsync(buchung);
        // The identical request is sent twice; the second must be refused because order 7 is
        // already F.
        var zweite = await client.WriteFakturaToFinanceAsync(buchung);

        Assert.True(erste.Success, erste.Message);
        Bestellung b = server.Store.Bestellungen.Single();
        Assert.Equal("F", b.Status);
        // The posted order keeps the run's PDF bytes as its RechnungPdf.
        Assert.Equal(lauf.Pdfs[0].DocBuffer.ToByteArray(), b.RechnungPdf);
        Assert.False(zweite.Success);
        Assert.Contains("bereits fakturiert", zweite.Message);
    }
}
