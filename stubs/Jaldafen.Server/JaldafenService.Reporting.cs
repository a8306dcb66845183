// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area reporting: the article list and the price list (PDF or Excel, and as the viewer's
// document), the fonts of the report viewer, the invoicing run and its posting to finance.
using Google.Protobuf;
using Grpc.Core;
using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Server;

public partial class JaldafenService
{
    private string SchriftOrdner()
    {
        string ordner;
        lock (_Store.Sperre) { ordner = _Store.Einstellungen.FontOrdner; }
        return string.IsNullOrEmpty(ordner) ? string.Empty : Path.GetFullPath(ordner, _Umgebung.ContentRootPath);
    }

    /// <summary>The list as Excel or PDF, or the error message when it could not be written.</summary>
    private (OFDocument? Dokument, string Fehler) Liste(Func<Tabelle> tabelle, string dateiname, bool excel, bool quer)
    {
        try
        {
            Tabelle t;
            lock (_Store.Sperre) { t = tabelle(); }
            byte[] inhalt = excel ? Bericht.TabelleAlsExcel(t) : Bericht.TabelleAlsPdf(t, quer);
            return (new OFDocument
            {
                DocTitle = t.Titel,
                DocFilename = dateiname + (excel ? ".xlsx" : ".pdf"),
                DocFiletype = excel ? Bericht.ExcelTyp : Bericht.PdfTyp,
                DocBuffer = ByteString.CopyFrom(inhalt)
            }, string.Empty);
        }
        catch (Exception ex)
        {
            _Logger.LogError(ex, "Liste {Datei}", dateiname);
            return (null, ex.Message);
        }
    }

    /// <summary>All articles with their group prices valid today (call inside the lock).</summary>
    private Tabelle ArtikelTabelle()
    {
        DateTime heute = DateTime.Today;
        var spalten = new List<Spalte>
        {
            new("Artikel", 45), new("Bezeichnung", 130), new("Gruppe", 70), new("Subgruppe", 90), new("Verpackung", 70),
            new("ME", 30), new("MWST", 32), new("Status", 35), new("Einkauf", 50, true)
        };
        spalten.AddRange(_Store.Kundengruppen.Select(g => new Spalte("VK " + g.Bezeichnung, 90, true)));
        var zeilen = _Store.Artikel.OrderBy(a => a.ArtikelId).Select(a => new object?[]
        {
            a.ArtikelId, a.Bezeichnung,
            _Store.Artikelgruppen.FirstOrDefault(g => g.Id == a.ArtikelgruppeId)?.Bezeichnung ?? a.ArtikelgruppeId,
            _Store.ArtikelSubgruppen.FirstOrDefault(s => s.Id == a.ArtikelSubkatId)?.Bezeichnung ?? a.ArtikelSubkatId,
            a.VerpackungEinheit, a.Masseinheit, a.SteuerId, a.Status, a.PreisEinkauf
        }.Concat(_Store.Kundengruppen.Select(g => GruppenPreis(a, g.KdgrpId, heute))).ToArray()).ToList();
        return new Tabelle("Artikel-Liste", $"Alle Artikel, Verkaufspreise gültig per {Bericht.Datum(heute)}", spalten, zeilen);
    }

    /// <summary>The active articles with the prices of each customer group valid on the date (call inside the lock).</summary>
    private Tabelle PreisTabelle(DateTime per)
    {
        var spalten = new List<Spalte> { new("Artikel", 45), new("Bezeichnung", 150), new("Gruppe", 70), new("Verpackung", 70), new("ME", 30) };
        spalten.AddRange(_Store.Kundengruppen.Select(g => new Spalte(g.Bezeichnung, 75, true)));
        var zeilen = _Store.Artikel.Where(a => a.Status == "A").OrderBy(a => a.ArtikelId).Select(a => new object?[]
        {
            a.ArtikelId, a.Bezeichnung,
            _Store.Artikelgruppen.FirstOrDefault(g => g.Id == a.ArtikelgruppeId)?.Bezeichnung ?? a.ArtikelgruppeId,
            a.VerpackungEinheit, a.Masseinheit
        }.Concat(_Store.Kundengruppen.Select(g => GruppenPreis(a, g.KdgrpId, per))).ToArray()).ToList();
        return new Tabelle("Preis-Liste", $"Preise gültig per {Bericht.Datum(per)}", spalten, zeilen);
    }

    /// <summary>The group's price valid on the date, or null (an empty cell) when none is valid.</summary>
    private static object? GruppenPreis(Artikel a, string kdgrpId, DateTime datum)
    {
        return a.Preise.Any(p => p.KdgrpId == kdgrpId && p.IstGueltig(datum)) ? a.PreisPer(kdgrpId, datum) : null;
    }

    private RepArtikelListeResponse ArtikelListe(RepArtikelListeRequest request, bool excel)
    {
        if (SachbearbeiterZuToken(request.Token) == null)
            return new RepArtikelListeResponse { Success = false, Message = ZugriffVerweigert };
        var (dok, fehler) = Liste(ArtikelTabelle, "Artikelliste", excel, quer: true);
        return dok == null ? new RepArtikelListeResponse { Success = false, Message = fehler } : new RepArtikelListeResponse { Success = true, Report = dok };
    }

    private RepPreisListeResponse PreisListe(RepPreisListeRequest request, bool excel)
    {
        if (SachbearbeiterZuToken(request.Token) == null)
            return new RepPreisListeResponse { Success = false, Message = ZugriffVerweigert };
        DateTime per = request.DatumPer == null ? DateTime.Today : DateMgr.ConvertToDateTime(request.DatumPer).Date;
        var (dok, fehler) = Liste(() => PreisTabelle(per), $"Preisliste_{per:yyyyMMdd}", excel, quer: false);
        return dok == null ? new RepPreisListeResponse { Success = false, Message = fehler } : new RepPreisListeResponse { Success = true, Report = dok };
    }

    public override Task<RepArtikelListeResponse> GetRepArtikelListReport(RepArtikelListeRequest request, ServerCallContext context)
        => Task.FromResult(ArtikelListe(request, request.Excel));

    /// <summary>The viewer's document: always PDF (the viewer stand-in shows PDF).</summary>
    public override Task<RepArtikelListeResponse> GetRepArtikelListAsReport(RepArtikelListeRequest request, ServerCallContext context)
        => Task.FromResult(ArtikelListe(request, false));

    public override Task<RepPreisListeResponse> GetRepPreisListReport(RepPreisListeRequest request, ServerCallContext context)
        => Task.FromResult(PreisListe(request, request.Excel));

    public override Task<RepPreisListeResponse> GetRepPreisListeAsReport(RepPreisListeRequest request, ServerCallContext context)
        => Task.FromResult(PreisListe(request, false));

    /// <summary>The TrueType fonts of the folder the setting FontOrdner names.</summary>
    public override Task<ReadTTFResponse> ReadTTFonts(ReadTTFRequest request, ServerCallContext context)
    {
        if (UserFromToken(request.Token) == null)
            return Task.FromResult(new ReadTTFResponse { Success = false, Message = ZugriffVerweigert });
        string ordner = SchriftOrdner();
        if (!Directory.Exists(ordner))
            return Task.FromResult(new ReadTTFResponse { Success = false, Message = $"Der Schriften-Ordner '{ordner}' fehlt." });
        var antwort = new ReadTTFResponse { Success = true };
        var dateien = Directory.EnumerateFiles(ordner, "*.ttf", new EnumerationOptions { MatchCasing = MatchCasing.CaseInsensitive }).Order();
        antwort.Fonts.AddRange(dateien.Select(d => new C7TTFont
        {
            FontName = Path.GetFileNameWithoutExtension(d),
            Font = ByteString.CopyFrom(File.ReadAllBytes(d))
        }));
        return Task.FromResult(antwort);
    }

    /// <summary>
    /// The delivered ("G") orders of the customer (all customers when KundeId is empty) ordered
    /// from DatumVon up to DatumBis: one invoice PDF each, and a summary document followed by the
    /// invoices for the viewer. Nothing is changed; WriteFakturaToFinance posts the run.
    /// </summary>
    public override Task<ReadFakturaInputResponse> GenerateFakturaLauf(ReadFakturaInputRequest request, ServerCallContext context)
    {
        if (SachbearbeiterZuToken(request.Token) == null)
            return Task.FromResult(new ReadFakturaInputResponse { Success = false, Message = ZugriffVerweigert });
        DateTime faktura = request.FakturaDatum == null ? DateTime.Today : DateMgr.ConvertToDateTime(request.FakturaDatum).Date;
        DateTime von = request.DatumVon == null ? DateTime.MinValue : DateMgr.ConvertToDateTime(request.DatumVon).Date;
        DateTime bis = request.DatumBis == null ? DateTime.Today : DateMgr.ConvertToDateTime(request.DatumBis).Date;
        try
        {
            var antwort = new ReadFakturaInputResponse { Success = true };
            lock (_Store.Sperre)
            {
                List<Rechnung> rechnungen = _Store.Bestellungen
                    .Where(b => b.Status == "G" && (request.KundeId == string.Empty || b.KundeId == request.KundeId)
                        && b.Datum.Date >= von && b.Datum.Date <= bis)
                    .OrderBy(b => b.KundeId).ThenBy(b => b.Id)
                    .Select(b => new Rechnung(b, _Store.KundeZuId(b.KundeId), faktura))
                    .ToList();
                foreach (Rechnung r in rechnungen)
                {
                    antwort.Bestllungen.Add(r.Bestellung.ToProto(r.Kunde));
                    antwort.Pdfs.Add(new OFFakturaPDF { BesId = r.Bestellung.Id, DocBuffer = ByteString.CopyFrom(Bericht.RechnungAlsPdf(r, _Store.Einstellungen)) });
                }
                string kunde = request.KundeId == string.Empty ? "alle Kunden" : "Kunde " + request.KundeId;
                string untertitel = $"Rechnungsdatum {Bericht.Datum(faktura)}, gelieferte Bestellungen bis {Bericht.Datum(bis)}, {kunde}";
                antwort.Report = new OFDocument
                {
                    DocTitle = "Fakturierung",
                    DocFilename = $"Fakturierung_{faktura:yyyyMMdd}.pdf",
                    DocFiletype = Bericht.PdfTyp,
                    DocBuffer = ByteString.CopyFrom(Bericht.FakturalaufAlsPdf(rechnungen, untertitel, _Store.Einstellungen))
                };
            }
            return Task.FromResult(antwort);
        }
        catch (Exception ex)
        {
            _Logger.LogError(ex, "Fakturierung");
            return Task.FromResult(new ReadFakturaInputResponse { Success = false, Message = ex.Message });
        }
    }

    /// <summary>
    /// Posts the invoices of a run: each order must be delivered ("G") and is then invoiced ("F")
    /// and keeps its invoice PDF. An order invoiced already, unknown or not delivered refuses the
    /// whole posting, so nothing is posted twice.
    /// </summary>
    public override Task<WriteFakturaResponse> WriteFakturaToFinance(WriteFakturaRequest request, ServerCallContext context)
    {
        if (SachbearbeiterZuToken(request.Token) == null)
            return Task.FromResult(new WriteFakturaResponse { Success = false, Message = ZugriffVerweigert });
        if (request.Rechnungen.Count == 0)
            return Task.FromResult(new WriteFakturaResponse { Success = false, Message = "Keine Rechnungen zu verbuchen." });
        lock (_Store.Sperre)
        {
            var bestellungen = new List<Bestellung>();
            foreach (OFKomplettBestellung r in request.Rechnungen)
            {
                Bestellung? b = _Store.Bestellungen.FirstOrDefault(x => x.Id == r.Id);
                string? fehler = b == null ? $"Die Bestellung {r.Id} gibt es nicht."
                    : b.Status == "F" ? $"Die Bestellung {r.Id} ist bereits fakturiert."
                    : b.Status != "G" ? $"Die Bestellung {r.Id} ist nicht geliefert." : null;
                if (fehler != null)
                    return Task.FromResult(new WriteFakturaResponse { Success = false, Message = fehler });
                bestellungen.Add(b!);
            }
            foreach (Bestellung b in bestellungen)
            {
                OFFakturaPDF? pdf = request.Pdfs.FirstOrDefault(p => p.BesId == b.Id && !p.DocBuffer.IsEmpty);
                b.RechnungPdf = pdf != null ? pdf.DocBuffer.ToByteArray()
                    : Bericht.RechnungAlsPdf(new Rechnung(b, _Store.KundeZuId(b.KundeId), DateTime.Today), _Store.Einstellungen);
                b.Status = "F";
            }
            return Task.FromResult(new WriteFakturaResponse { Success = true, Message = $"{bestellungen.Count} Rechnungen verbucht." });
        }
    }
}
