// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area articles: the article master data with translations, prices, picture and fact sheet.
// All of it is kept by administrators; only ReadFactsheet is for the shop (visitors too).
using Grpc.Core;
using OfosProto;

namespace Jaldafen.Server;

public partial class JaldafenService
{
    private static readonly string[] ArtikelStati = { "A", "P" };

    /// <summary>The administrator of a token, or null.</summary>
    private Benutzer? ArtikelVerwalter(string token)
    {
        Benutzer? b = UserFromToken(token);
        return b != null && b.Administrator ? b : null;
    }

    /// <summary>The article of the id (take the lock), or null.</summary>
    private Artikel? ArtikelZuId(string artikelId)
    {
        string id = (artikelId ?? string.Empty).Trim();
        return _Store.Artikel.FirstOrDefault(a => a.ArtikelId == id);
    }

    /// <summary>The article as the master-data page shows it (take the lock).</summary>
    private OFArtikelStammItem ArtikelStammItem(Artikel a)
    {
        var item = new OFArtikelStammItem
        {
            ArtikelId = a.ArtikelId,
            Bezeichnung = a.Bezeichnung,
            Status = a.Status,
            VerpackungEinheit = a.VerpackungEinheit,
            Masseinheit = a.Masseinheit,
            PreisEinkauf = a.PreisEinkauf,
            SteuerId = a.SteuerId,
            ArtikelgruppeId = a.ArtikelgruppeId,
            ArtikelgruppeBez = _Store.Artikelgruppen.FirstOrDefault(g => g.Id == a.ArtikelgruppeId)?.Bezeichnung ?? string.Empty,
            ArtikelSubkatId = a.ArtikelSubkatId,
            ArtikelSubkatBez = _Store.ArtikelSubgruppen.FirstOrDefault(s => s.ArtikelKatId == a.ArtikelgruppeId && s.Id == a.ArtikelSubkatId)?.Bezeichnung ?? string.Empty,
            HasBild = a.Bild is { Length: > 0 },
            HasFactsheet = a.Factsheet is { Length: > 0 },
            Konto = a.Konto,
            KostenArt = a.KostenArt,
            KostenStelle = a.KostenStelle,
            KostenTraeger = a.KostenTraeger
        };
        item.ArtikelTranslations.AddRange(a.Uebersetzungen.OrderBy(u => u.SprachCode).Select(u => u.ToProto()));
        foreach (SteuerSatz s in _Store.SteuerSaetze.Where(s => s.SteuerId == a.SteuerId).OrderBy(s => s.GueltigVon))
        {
            OFSteuerSatz satz = s.ToProto();
            item.ArtikelSteuern.Add(new OFArtikelSteuer { RowId = s.Id, SteuerId = s.SteuerId, Bezeichnung = s.Bezeichnung, SteuerSatz = s.Satz, GueltigVon = satz.GueltigVon, GueltigBis = satz.GueltigBis });
        }
        item.ArtikelPreise.AddRange(a.Preise.OrderBy(p => p.KdgrpId).ThenBy(p => p.GueltigVon).Select(p => p.ToProto()));
        return item;
    }

    /// <summary>What is wrong with the master fields of an article (take the lock); null when they are fine.</summary>
    private string? ArtikelStammFehler(OFArtikelStammItem item)
    {
        if (string.IsNullOrWhiteSpace(item.ArtikelId)) return "Die Artikel-Id fehlt.";
        if (string.IsNullOrWhiteSpace(item.Bezeichnung)) return "Die Bezeichnung darf nicht leer sein.";
        if (!ArtikelStati.Contains(item.Status)) return $"Unbekannter Status '{item.Status}'.";
        if (item.PreisEinkauf < 0) return "Der Einkaufspreis darf nicht negativ sein.";
        if (!_Store.SteuerCodes.Any(s => s.SteuerId == item.SteuerId)) return $"Unbekannter Steuercode '{item.SteuerId}'.";
        if (!_Store.Artikelgruppen.Any(g => g.Id == item.ArtikelgruppeId)) return $"Unbekannte Artikelgruppe '{item.ArtikelgruppeId}'.";
        if (!string.IsNullOrEmpty(item.ArtikelSubkatId)
            && !_Store.ArtikelSubgruppen.Any(s => s.ArtikelKatId == item.ArtikelgruppeId && s.Id == item.ArtikelSubkatId))
            return $"Die Subgruppe '{item.ArtikelSubkatId}' gehört nicht zur Artikelgruppe '{item.ArtikelgruppeId}'.";
        return null;
    }

    public override Task<ReadArtikelStammResponse> ReadArtikelStamm(ReadArtikelStammRequest request, ServerCallContext context)
    {
        if (ArtikelVerwalter(request.Token) == null)
            return Task.FromResult(new ReadArtikelStammResponse { Success = false, Message = ZugriffVerweigert });

        var antwort = new ReadArtikelStammResponse { Success = true };
        lock (_Store.Sperre)
        {
            antwort.Artikel.AddRange(_Store.Artikel.OrderBy(a => a.ArtikelId).Select(ArtikelStammItem));
        }
        return Task.FromResult(antwort);
    }

    /// <summary>
    /// Adds or changes the master fields of an article; translations, prices, picture and fact
    /// sheet have their own calls and stay. The contract carries no "new" flag: the rows that
    /// ReadArtikelStamm hands out carry their group's name, a new row of the page does not, so a
    /// row without it is new and its id must not exist yet.
    /// </summary>
    public override Task<WriteArtikelStammResponse> WriteArtikelStamm(WriteArtikelStammRequest request, ServerCallContext context)
    {
        if (ArtikelVerwalter(request.Token) == null)
            return Task.FromResult(new WriteArtikelStammResponse { Success = false, Message = ZugriffVerweigert });
        OFArtikelStammItem? item = request.Artikel;
        if (item == null)
            return Task.FromResult(new WriteArtikelStammResponse { Success = false, Message = "Kein Artikel erhalten." });

        lock (_Store.Sperre)
        {
            string? fehler = ArtikelStammFehler(item);
            if (fehler != null)
                return Task.FromResult(new WriteArtikelStammResponse { Success = false, Message = fehler });

            bool neu = string.IsNullOrEmpty(item.ArtikelgruppeBez);
            Artikel? a = ArtikelZuId(item.ArtikelId);
            if (neu && a != null)
                return Task.FromResult(new WriteArtikelStammResponse { Success = false, Message = $"Die Artikel-Id {a.ArtikelId} ist bereits vergeben." });
            if (!neu && a == null)
                return Task.FromResult(new WriteArtikelStammResponse { Success = false, Message = $"Artikel {item.ArtikelId} nicht gefunden." });
            if (a == null)
            {
                a = new Artikel { ArtikelId = item.ArtikelId.Trim() };
                _Store.Artikel.Add(a);
            }
            a.Bezeichnung = item.Bezeichnung.Trim();
            a.Status = item.Status;
            a.VerpackungEinheit = item.VerpackungEinheit;
            a.Masseinheit = item.Masseinheit;
            a.PreisEinkauf = item.PreisEinkauf;
            a.SteuerId = item.SteuerId;
            a.ArtikelgruppeId = item.ArtikelgruppeId;
            a.ArtikelSubkatId = item.ArtikelSubkatId;
            a.Konto = item.Konto;
            a.KostenArt = item.KostenArt;
            a.KostenStelle = item.KostenStelle;
            a.KostenTraeger = item.KostenTraeger;
            return Task.FromResult(new WriteArtikelStammResponse { Success = true, Message = neu ? "Artikel angelegt." : "Artikel gespeichert." });
        }
    }

    public override Task<DeleteArtikelStammResponse> DeleteArtikelStamm(DeleteArtikelStammRequest request, ServerCallContext context)
    {
        if (ArtikelVerwalter(request.Token) == null)
            return Task.FromResult(new DeleteArtikelStammResponse { Success = false, Message = ZugriffVerweigert });
        lock (_Store.Sperre)
        {
            Artikel? a = ArtikelZuId(request.ArtikelId);
            if (a == null)
                return Task.FromResult(new DeleteArtikelStammResponse { Success = false, Message = $"Artikel {request.ArtikelId} nicht gefunden." });
            _Store.Artikel.Remove(a);
        }
        return Task.FromResult(new DeleteArtikelStammResponse { Success = true, Message = "Artikel gelöscht." });
    }

    /// <summary>
    /// Adds (RowId 0) or changes the translation of an article; one translation per language.
    /// </summary>
    public override Task<WriteArtikeTranslationResponse> WriteArtikeTranslation(WriteArtikeTranslationRequest request, ServerCallContext context)
    {
        if (ArtikelVerwalter(request.Token) == null)
            return Task.FromResult(new WriteArtikeTranslationResponse { Success = false, Message = ZugriffVerweigert });
        OFArtikelTranslation? t = request.ArtikelTranslation;
        if (t == null)
            return Task.FromResult(new WriteArtikeTranslationResponse { Success = false, Message = "Keine Übersetzung erhalten." });
        string sprache = string.IsNullOrEmpty(t.SprachCode) ? request.SprachCode : t.SprachCode;

        lock (_Store.Sperre)
        {
            Artikel? a = ArtikelZuId(request.ArtikelId);
            string? fehler = a == null ? $"Artikel {request.ArtikelId} nicht gefunden."
                : !_Store.Sprachen.Any(s => s.Id == sprache) ? $"Unbekannte Sprache '{sprache}'."
                : string.IsNullOrWhiteSpace(t.Bezeichnung) ? "Die Bezeichnung darf nicht leer sein."
                : a.Uebersetzungen.Any(u => u.SprachCode == sprache && u.RowId != t.RowId) ? $"Für die Sprache {sprache} gibt es schon eine Übersetzung."
                : null;
            ArtikelUebersetzung? u = a?.Uebersetzungen.FirstOrDefault(x => x.RowId == t.RowId);
            if (fehler == null && t.RowId != 0 && u == null) fehler = "Die Übersetzung gibt es nicht mehr.";
            if (fehler != null)
                return Task.FromResult(new WriteArtikeTranslationResponse { Success = false, Message = fehler });

            if (u == null)
            {
                int rowId = _Store.Artikel.SelectMany(x => x.Uebersetzungen).Select(x => x.RowId).DefaultIfEmpty(0).Max() + 1;
                u = new ArtikelUebersetzung { RowId = rowId };
                a!.Uebersetzungen.Add(u);
            }
            u.SprachCode = sprache;
            u.Bezeichnung = t.Bezeichnung.Trim();
            u.VerpackungEinheit = t.VerpackungEinheit;
            u.Details = t.Details;
        }
        return Task.FromResult(new WriteArtikeTranslationResponse { Success = true, Message = "Übersetzung gespeichert." });
    }

    public override Task<DeleteArtikelTranslatioResponse> DeleteArtikeTranslation(DeleteArtikelTranslationRequest request, ServerCallContext context)
    {
        if (ArtikelVerwalter(request.Token) == null)
            return Task.FromResult(new DeleteArtikelTranslatioResponse { Success = false, Message = ZugriffVerweigert });
        lock (_Store.Sperre)
        {
            Artikel? a = ArtikelZuId(request.ArtikelId);
            int entfernt = a?.Uebersetzungen.RemoveAll(u => u.SprachCode == request.SprachCode) ?? 0;
            if (entfernt == 0)
                return Task.FromResult(new DeleteArtikelTranslatioResponse { Success = false, Message = $"Keine Übersetzung {request.SprachCode} für Artikel {request.ArtikelId}." });
        }
        return Task.FromResult(new DeleteArtikelTranslatioResponse { Success = true, Message = "Übersetzung gelöscht." });
    }

    public override Task<ReadArtikelPreisResponse> ReadArtikelPreise(ReadArtikelPreisRequest request, ServerCallContext context)
    {
        if (ArtikelVerwalter(request.Token) == null)
            return Task.FromResult(new ReadArtikelPreisResponse { Success = false, Message = ZugriffVerweigert });
        lock (_Store.Sperre)
        {
            Artikel? a = ArtikelZuId(request.ArtikelId);
            if (a == null)
                return Task.FromResult(new ReadArtikelPreisResponse { Success = false, Message = $"Artikel {request.ArtikelId} nicht gefunden." });
            var antwort = new ReadArtikelPreisResponse { Success = true };
            antwort.ArtikelPreise.AddRange(a.Preise.OrderBy(p => p.KdgrpId).ThenBy(p => p.GueltigVon).Select(p => p.ToProto()));
            return Task.FromResult(antwort);
        }
    }

    /// <summary>Adds (RowId 0) or changes a price of an article for a customer group and validity.</summary>
    public override Task<WritePreisResponse> WritePreis(WritePreisRequest request, ServerCallContext context)
    {
        if (ArtikelVerwalter(request.Token) == null)
            return Task.FromResult(new WritePreisResponse { Success = false, Message = ZugriffVerweigert });
        OFArtikelPreis? p = request.ArtikelPreis;
        lock (_Store.Sperre)
        {
            Artikel? a = ArtikelZuId(request.ArtikelId);
            ArtikelPreis? zeile = p == null ? null : a?.Preise.FirstOrDefault(x => x.RowId == p.RowId);
            DateTime? von = p?.GueltigVon?.ToDateTime().Date;
            DateTime? bis = p?.GueltigBis?.ToDateTime().Date;
            string? fehler = a == null ? $"Artikel {request.ArtikelId} nicht gefunden."
                : p == null ? "Kein Preis erhalten."
                : !_Store.Kundengruppen.Any(k => k.KdgrpId == p.KdgrpId) ? $"Unbekannte Kundengruppe '{p.KdgrpId}'."
                : von == null ? "Gültig von fehlt."
                : bis < von ? "Gültig bis liegt vor Gültig von."
                : p.Preis < 0 ? "Der Preis darf nicht negativ sein."
                : p.RowId != 0 && zeile == null ? "Den Preis gibt es nicht mehr."
                : null;
            if (fehler != null)
                return Task.FromResult(new WritePreisResponse { Success = false, Message = fehler });

            if (zeile == null)
            {
                int rowId = _Store.Artikel.SelectMany(x => x.Preise).Select(x => x.RowId).DefaultIfEmpty(0).Max() + 1;
                zeile = new ArtikelPreis { RowId = rowId };
                a!.Preise.Add(zeile);
            }
            zeile.KdgrpId = p!.KdgrpId;
            zeile.GueltigVon = von!.Value;
            zeile.GueltigBis = bis;
            zeile.Preis = p.Preis;
        }
        return Task.FromResult(new WritePreisResponse { Success = true, Message = "Preis gespeichert." });
    }

    public override Task<DeletePreisResponse> DeletePreis(DeletePreisRequest request, ServerCallContext context)
    {
        if (ArtikelVerwalter(request.Token) == null)
            return Task.FromResult(new DeletePreisResponse { Success = false, Message = ZugriffVerweigert });
        lock (_Store.Sperre)
        {
            Artikel? a = ArtikelZuId(request.ArtikelId);
            int rowId = request.ArtikelPreis?.RowId ?? 0;
            if (a == null || a.Preise.RemoveAll(p => p.RowId == rowId) == 0)
                return Task.FromResult(new DeletePreisResponse { Success = false, Message = "Den Preis gibt es nicht mehr." });
        }
        return Task.FromResult(new DeletePreisResponse { Success = true, Message = "Preis gelöscht." });
    }

    /// <summary>The bytes of an upload; null with a message when it is empty or not of the kind.</summary>
    private static byte[]? ArtikelDatei(FileTransfer? datei, bool pdf, out string fehler)
    {
        fehler = string.Empty;
        byte[] inhalt = datei?.Inhalt.ToByteArray() ?? Array.Empty<byte>();
        if (inhalt.Length == 0)
            fehler = "Keine Datei erhalten oder die Datei ist leer.";
        else if (pdf && !inhalt.AsSpan().StartsWith("%PDF-"u8))
            fehler = $"{datei!.Filename} ist kein PDF.";
        else if (!pdf && !string.IsNullOrEmpty(datei!.Filetype) && !datei.Filetype.StartsWith("image/", StringComparison.OrdinalIgnoreCase))
            fehler = $"{datei.Filename} ist kein Bild.";
        return fehler.Length == 0 ? inhalt : null;
    }

    public override Task<WriteArtikelBildResponse> WriteArtikelBild(WriteArtikelBildRequest request, ServerCallContext context)
    {
        if (ArtikelVerwalter(request.Token) == null)
            return Task.FromResult(new WriteArtikelBildResponse { Success = false, Message = ZugriffVerweigert });
        byte[]? bild = ArtikelDatei(request.Bild, false, out string fehler);
        lock (_Store.Sperre)
        {
            Artikel? a = ArtikelZuId(request.ArtikelId);
            if (a == null) fehler = $"Artikel {request.ArtikelId} nicht gefunden.";
            if (bild == null || a == null)
                return Task.FromResult(new WriteArtikelBildResponse { Success = false, Message = fehler });
            a.Bild = bild;
        }
        return Task.FromResult(new WriteArtikelBildResponse { Success = true, Message = "Bild gespeichert." });
    }

    public override Task<WriteArtikelFactsheetResponse> WriteArtikelFactsheet(WriteArtikelFactsheetRequest request, ServerCallContext context)
    {
        if (ArtikelVerwalter(request.Token) == null)
            return Task.FromResult(new WriteArtikelFactsheetResponse { Success = false, Message = ZugriffVerweigert });
        byte[]? factsheet = ArtikelDatei(request.Factsheet, true, out string fehler);
        lock (_Store.Sperre)
        {
            Artikel? a = ArtikelZuId(request.ArtikelId);
            if (a == null) fehler = $"Artikel {request.ArtikelId} nicht gefunden.";
            if (factsheet == null || a == null)
                return Task.FromResult(new WriteArtikelFactsheetResponse { Success = false, Message = fehler });
            a.Factsheet = factsheet;
        }
        return Task.FromResult(new WriteArtikelFactsheetResponse { Success = true, Message = "Fact-Sheet gespeichert." });
    }

    /// <summary>
    /// The fact sheet of an article the caller can see in the shop (like ReadArtikel: visitors
    /// and customers the active articles, customers only of their product lines); an article
    /// without one gives an empty buffer.
    /// </summary>
    public override Task<ReadFactsheetResponse> ReadFactsheet(ReadFactsheetRequest request, ServerCallContext context)
    {
        Benutzer? b = UserFromToken(request.Token);
        bool intern = b != null && (b.Administrator || b.Sachbearbeiter);
        lock (_Store.Sperre)
        {
            Artikel? a = ArtikelZuId(request.ArtikelId);
            bool sichtbar = a != null && (intern || (a.Status == "A" && (b == null || !b.Kunde || b.ArtikelGruppen.Contains(a.ArtikelgruppeId))));
            if (!sichtbar)
                return Task.FromResult(new ReadFactsheetResponse { Success = false, Message = $"Artikel {request.ArtikelId} nicht gefunden." });
            return Task.FromResult(new ReadFactsheetResponse { Success = true, Buffer = Google.Protobuf.ByteString.CopyFrom(a!.Factsheet ?? Array.Empty<byte>()) });
        }
    }
}
