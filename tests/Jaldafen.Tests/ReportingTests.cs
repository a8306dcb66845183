using ClosedXML.Excel;
using Jaldafen.Server;
using Jaldafen.Shared.Helper;
using OfosProto;
using UglyToad.PdfPig;

namespace Jaldafen.Tests;

/// <summary>The rules the reporting jobs rest on: prices of the date, the invoicing run, posting once.</summary>
public class ReportingTests
{
    internal static string PdfText(Google.Protobuf.ByteString pdf)
    {
        using var doc = PdfDocument.Open(pdf.ToByteArray());
        return string.Join("\n", doc.GetPages().Select(p => p.Text));
    }

    internal static Bestellung Bestellung(int id, string kundeId, string status, DateTime datum) => new()
    {
        Id = id, KundeId = kundeId, UserId = 2, Datum = datum, Status = status,
        Zeilen = { new BestellZeile { Id = 1, ArtikelId = "10002", ArtikelBezeichnung = "Pfeffer weiss, gemahlen", Menge = 2, Preis = 8.40, SteuerId = "R", SteuerSatz = 2.6, Steuer = 0.44 } }
    };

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
        var verweigert = await client.GetRepPreisListReportAsync(new RepPreisListeRequest { Token = kunde });

        // 10001 cost 11.90 for group A until 2023; 12.50 is valid only from 2024. 10009 is inactive.
        string text = PdfText(pdf.Report.DocBuffer);
        Assert.Contains("11.90", text);
        Assert.DoesNotContain("12.50", text);
        Assert.DoesNotContain("10009", text);
        using var mappe = new XLWorkbook(new MemoryStream(excel.Report.DocBuffer.ToByteArray()));
        var zeile = mappe.Worksheet(1).RowsUsed().Single(r => r.Cell(1).GetString() == "10001");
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
        server.Store.Bestellungen.AddRange(new[]
        {
            Bestellung(1, "K1000", "G", bis), Bestellung(2, "K1000", "B", bis), Bestellung(3, "K1000", "F", bis),
            Bestellung(4, "K1000", "G", bis.AddDays(1)), Bestellung(5, "K2000", "G", bis)
        });
        var anfrage = new ReadFakturaInputRequest { Token = token, KundeId = "K1000", FakturaDatum = DateMgr.ConvertToTimestamp(bis), DatumBis = DateMgr.ConvertToTimestamp(bis) };

        var kunde = await client.GenerateFakturaLaufAsync(anfrage);
        anfrage.KundeId = string.Empty;
        var alle = await client.GenerateFakturaLaufAsync(anfrage);

        Assert.Equal(new[] { 1 }, kunde.Bestllungen.Select(b => b.Id));
        Assert.Equal(new[] { 1, 5 }, alle.Bestllungen.Select(b => b.Id));
        Assert.Equal(new[] { 1, 5 }, alle.Pdfs.Select(p => p.BesId));
        // 2 x 8.40 net plus 0.44 tax, rounded to five hundredths.
        Assert.Contains("17.25", PdfText(kunde.Pdfs[0].DocBuffer));
        Assert.Contains("Rechnung 1", PdfText(kunde.Report.DocBuffer));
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
        var buchung = new WriteFakturaRequest { Token = token, Rechnungen = { lauf.Bestllungen }, Pdfs = { lauf.Pdfs } };

        var erste = await client.WriteFakturaToFinanceAsync(buchung);
        var zweite = await client.WriteFakturaToFinanceAsync(buchung);

        Assert.True(erste.Success, erste.Message);
        Bestellung b = server.Store.Bestellungen.Single();
        Assert.Equal("F", b.Status);
        Assert.Equal(lauf.Pdfs[0].DocBuffer.ToByteArray(), b.RechnungPdf);
        Assert.False(zweite.Success);
        Assert.Contains("bereits fakturiert", zweite.Message);
    }
}
