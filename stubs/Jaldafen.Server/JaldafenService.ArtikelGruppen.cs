// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area article groups: product lines (groups) and their subgroups, their pictures and
// translations. Reads need a login, changes an administrator. The admin lists carry the stored
// (German) texts; the shop's lists (ReadEarlyCachedData, ReadKundenCachedData) are translated
// with GruppeUebersetzt/SubgruppeUebersetzt.
using Grpc.Core;
using OfosProto;

namespace Jaldafen.Server;

public partial class JaldafenService
{
    private static readonly string[] GruppenStati = { "A", "P" };

    /// <summary>The administrator of a token, or null (unknown token or no administrator).</summary>
    private Benutzer? Administrator(string token)
    {
        Benutzer? b = UserFromToken(token);
        return b != null && b.Administrator ? b : null;
    }

    /// <summary>The stored fields both group kinds share; null when they are fine. No status means active.</summary>
    private static string? GruppeFehler(string id, string status, string bezeichnung)
    {
        if (string.IsNullOrWhiteSpace(id)) return "Die Id fehlt.";
        if (string.IsNullOrWhiteSpace(bezeichnung)) return "Die Bezeichnung darf nicht leer sein.";
        if (status.Length > 0 && !GruppenStati.Contains(status)) return $"Unbekannter Status '{status}'.";
        return null;
    }

    /// <summary>The picture bytes of an upload; null with a message when it is no picture.</summary>
    private static byte[]? BildAusUpload(FileTransfer? bild, out string fehler)
    {
        fehler = string.Empty;
        if (bild == null || bild.Inhalt.IsEmpty)
        {
            fehler = "Die Datei ist leer.";
            return null;
        }
        if (!string.IsNullOrEmpty(bild.Filetype) && !bild.Filetype.StartsWith("image/", StringComparison.OrdinalIgnoreCase))
        {
            fehler = $"{bild.Filename} ist kein Bild.";
            return null;
        }
        return bild.Inhalt.ToByteArray();
    }

    private bool IstSprache(string sprachCode) => _Store.Sprachen.Any(s => s.Id == sprachCode);

    /// <summary>The product line with name and description in the language, where translated (take the lock).</summary>
    private OFArtikelgruppe GruppeUebersetzt(Artikelgruppe g, string sprachCode)
    {
        OFArtikelgruppe p = g.ToProto();
        ArtikelgruppeUebersetzung? u = _Store.ArtikelgruppenUebersetzungen.FirstOrDefault(t => t.ArtikelKatId == g.Id && t.SprachCode == sprachCode);
        if (u != null)
        {
            p.Bezeichnung = u.Bezeichnung;
            if (!string.IsNullOrEmpty(u.Beschrieb)) p.Beschrieb = u.Beschrieb;
        }
        return p;
    }

    /// <summary>The subgroup with name and description in the language, where translated (take the lock).</summary>
    private OFArtikelSubgruppe SubgruppeUebersetzt(ArtikelSubgruppe s, string sprachCode)
    {
        OFArtikelSubgruppe p = s.ToProto();
        ArtikelSubgruppeUebersetzung? u = _Store.ArtikelSubgruppenUebersetzungen.FirstOrDefault(t =>
            t.ArtikelKatId == s.ArtikelKatId && t.ArtikelSubkatId == s.Id && t.SprachCode == sprachCode);
        if (u != null)
        {
            p.Bezeichnung = u.Bezeichnung;
            if (!string.IsNullOrEmpty(u.Beschrieb)) p.Beschrieb = u.Beschrieb;
        }
        return p;
    }

    // ---- groups ----

    public override Task<ReadArtikelGruppenResponse> ReadArtikelGruppen(ReadArtikelGruppenRequest request, ServerCallContext context)
    {
        if (UserFromToken(request.Token) == null)
            return Task.FromResult(new ReadArtikelGruppenResponse { Success = false, Message = ZugriffVerweigert });

        var antwort = new ReadArtikelGruppenResponse { Success = true };
        lock (_Store.Sperre)
        {
            antwort.ArtikelGruppen.AddRange(_Store.Artikelgruppen.OrderBy(g => g.Id).Select(g => g.ToProto()));
        }
        return Task.FromResult(antwort);
    }

    /// <summary>Adds the group, or changes the one with this Id; the picture is kept (see WriteArtikelGruppenBild).</summary>
    public override Task<WriteArtikelGruppenResponse> WriteArtikelGruppen(WriteArtikelGruppenRequest request, ServerCallContext context)
    {
        if (Administrator(request.Token) == null)
            return Task.FromResult(new WriteArtikelGruppenResponse { Success = false, Message = ZugriffVerweigert });
        OFArtikelgruppe? neu = request.Gruppe;
        string? fehler = neu == null ? "Keine Artikelgruppe übergeben." : GruppeFehler(neu.Id, neu.Status, neu.Bezeichnung);
        if (fehler != null)
            return Task.FromResult(new WriteArtikelGruppenResponse { Success = false, Message = fehler });

        lock (_Store.Sperre)
        {
            Artikelgruppe? g = _Store.Artikelgruppen.FirstOrDefault(x => x.Id == neu!.Id.Trim());
            if (g == null)
            {
                g = new Artikelgruppe { Id = neu!.Id.Trim() };
                _Store.Artikelgruppen.Add(g);
            }
            g.Status = neu!.Status.Length > 0 ? neu.Status : "A";
            g.Bezeichnung = neu.Bezeichnung.Trim();
            g.Beschrieb = neu.Beschrieb;
        }
        return Task.FromResult(new WriteArtikelGruppenResponse { Success = true, Message = "Artikelgruppe gespeichert." });
    }

    /// <summary>Deletes a group with its translations; refused while subgroups or articles belong to it.</summary>
    public override Task<DeleteArtikelGruppeResponse> DeleteArtikelGruppe(DeleteArtikelGruppeRequest request, ServerCallContext context)
    {
        if (Administrator(request.Token) == null)
            return Task.FromResult(new DeleteArtikelGruppeResponse { Success = false, Message = ZugriffVerweigert });
        string id = request.Gruppe?.Id ?? string.Empty;

        lock (_Store.Sperre)
        {
            Artikelgruppe? g = _Store.Artikelgruppen.FirstOrDefault(x => x.Id == id);
            if (g == null)
                return Task.FromResult(new DeleteArtikelGruppeResponse { Success = false, Message = $"Artikelgruppe {id} gibt es nicht." });
            if (_Store.ArtikelSubgruppen.Any(s => s.ArtikelKatId == id) || _Store.Artikel.Any(a => a.ArtikelgruppeId == id))
                return Task.FromResult(new DeleteArtikelGruppeResponse { Success = false, Message = $"Artikelgruppe {id} hat noch Subgruppen oder Artikel." });
            _Store.Artikelgruppen.Remove(g);
            _Store.ArtikelgruppenUebersetzungen.RemoveAll(t => t.ArtikelKatId == id);
        }
        return Task.FromResult(new DeleteArtikelGruppeResponse { Success = true, Message = "Artikelgruppe gelöscht." });
    }

    public override Task<WriteArtikelgruppenBildResponse> WriteArtikelGruppenBild(WriteArtikelGruppenBildRequest request, ServerCallContext context)
    {
        if (Administrator(request.Token) == null)
            return Task.FromResult(new WriteArtikelgruppenBildResponse { Success = false, Message = ZugriffVerweigert });
        byte[]? bild = BildAusUpload(request.Bild, out string fehler);
        if (bild == null)
            return Task.FromResult(new WriteArtikelgruppenBildResponse { Success = false, Message = fehler });

        lock (_Store.Sperre)
        {
            Artikelgruppe? g = _Store.Artikelgruppen.FirstOrDefault(x => x.Id == request.Id);
            if (g == null)
                return Task.FromResult(new WriteArtikelgruppenBildResponse { Success = false, Message = $"Artikelgruppe {request.Id} gibt es nicht." });
            g.Bild = bild;
        }
        return Task.FromResult(new WriteArtikelgruppenBildResponse { Success = true, Message = "Bild gespeichert." });
    }

    // ---- group translations ----

    public override Task<ReadArtikelGruppenranslationResponse> ReadArtikelGruppenTranslations(ReadArtikelGruppenTranslationRequest request, ServerCallContext context)
    {
        if (UserFromToken(request.Token) == null)
            return Task.FromResult(new ReadArtikelGruppenranslationResponse { Success = false, Message = ZugriffVerweigert });

        var antwort = new ReadArtikelGruppenranslationResponse { Success = true };
        lock (_Store.Sperre)
        {
            antwort.Translations.AddRange(_Store.ArtikelgruppenUebersetzungen
                .Where(t => t.ArtikelKatId == request.ArtikelKatId)
                .OrderBy(t => t.SprachCode)
                .Select(t => t.ToProto()));
        }
        return Task.FromResult(antwort);
    }

    /// <summary>Adds or changes the translation of a group into one language.</summary>
    public override Task<WriteArtikelGruppeTranslationResponse> WriteArtikelGruppeTranslation(WriteArtikelGruppeTranslationRequest request, ServerCallContext context)
    {
        if (Administrator(request.Token) == null)
            return Task.FromResult(new WriteArtikelGruppeTranslationResponse { Success = false, Message = ZugriffVerweigert });
        OFArtikelGruppeTranslation? t = request.ArtikelTranslation;
        string sprache = string.IsNullOrEmpty(request.SprachCode) ? t?.SprachCode ?? string.Empty : request.SprachCode;

        lock (_Store.Sperre)
        {
            string? fehler = t == null ? "Keine Übersetzung übergeben."
                : !_Store.Artikelgruppen.Any(g => g.Id == request.ArtikelKatId) ? $"Artikelgruppe {request.ArtikelKatId} gibt es nicht."
                : !IstSprache(sprache) ? $"Unbekannte Sprache '{sprache}'."
                : string.IsNullOrWhiteSpace(t.Bezeichnung) ? "Die Bezeichnung darf nicht leer sein."
                : null;
            if (fehler != null)
                return Task.FromResult(new WriteArtikelGruppeTranslationResponse { Success = false, Message = fehler });

            ArtikelgruppeUebersetzung? u = _Store.ArtikelgruppenUebersetzungen.FirstOrDefault(x => x.ArtikelKatId == request.ArtikelKatId && x.SprachCode == sprache);
            if (u == null)
            {
                u = new ArtikelgruppeUebersetzung { ArtikelKatId = request.ArtikelKatId, SprachCode = sprache };
                _Store.ArtikelgruppenUebersetzungen.Add(u);
            }
            u.Bezeichnung = t!.Bezeichnung.Trim();
            u.Beschrieb = t.Beschrieb;
        }
        return Task.FromResult(new WriteArtikelGruppeTranslationResponse { Success = true, Message = "Übersetzung gespeichert." });
    }

    public override Task<DeleteArtikelGruppeTranslatioResponse> DeleteArtikelGruppeTranslation(DeleteArtikelGruppeTranslationRequest request, ServerCallContext context)
    {
        if (Administrator(request.Token) == null)
            return Task.FromResult(new DeleteArtikelGruppeTranslatioResponse { Success = false, Message = ZugriffVerweigert });
        int anzahl;
        lock (_Store.Sperre)
        {
            anzahl = _Store.ArtikelgruppenUebersetzungen.RemoveAll(t => t.ArtikelKatId == request.ArtikelKatId && t.SprachCode == request.SprachCode);
        }
        return Task.FromResult(anzahl > 0
            ? new DeleteArtikelGruppeTranslatioResponse { Success = true, Message = "Übersetzung gelöscht." }
            : new DeleteArtikelGruppeTranslatioResponse { Success = false, Message = "Diese Übersetzung gibt es nicht." });
    }

    // ---- subgroups ----

    public override Task<ReadArtikelSubGruppenResponse> ReadArtikelSubGruppen(ReadArtikelSubGruppenRequest request, ServerCallContext context)
    {
        if (UserFromToken(request.Token) == null)
            return Task.FromResult(new ReadArtikelSubGruppenResponse { Success = false, Message = ZugriffVerweigert });

        var antwort = new ReadArtikelSubGruppenResponse { Success = true };
        lock (_Store.Sperre)
        {
            antwort.ArtikelSubgruppen.AddRange(_Store.ArtikelSubgruppen
                .OrderBy(s => s.ArtikelKatId).ThenBy(s => s.Id)
                .Select(s => s.ToProto()));
        }
        return Task.FromResult(antwort);
    }

    /// <summary>
    /// A subgroup with RowId 0 is new and gets the next RowId; otherwise the row with the RowId is
    /// changed. (ArtikelKatId, Id) stays unique; a subgroup with articles keeps its group. Its
    /// translations follow a changed group. The picture is kept (see WriteArtikelSubGruppenBild).
    /// </summary>
    public override Task<WriteArtikeSubGruppenResponse> WriteArtikelSubGruppen(WriteArtikelSubGruppenRequest request, ServerCallContext context)
    {
        if (Administrator(request.Token) == null)
            return Task.FromResult(new WriteArtikeSubGruppenResponse { Success = false, Message = ZugriffVerweigert });
        OFArtikelSubgruppe? neu = request.SubGruppe;
        string? fehler = neu == null ? "Keine Subgruppe übergeben." : GruppeFehler(neu.Id, neu.Status, neu.Bezeichnung);
        if (fehler != null)
            return Task.FromResult(new WriteArtikeSubGruppenResponse { Success = false, Message = fehler });
        string id = neu!.Id.Trim();

        lock (_Store.Sperre)
        {
            ArtikelSubgruppe? s = neu.RowId > 0 ? _Store.ArtikelSubgruppen.FirstOrDefault(x => x.RowId == neu.RowId) : null;
            fehler = neu.RowId > 0 && s == null ? $"Subgruppe {neu.RowId} gibt es nicht."
                : !_Store.Artikelgruppen.Any(g => g.Id == neu.ArtikelKatId) ? $"Artikelgruppe '{neu.ArtikelKatId}' gibt es nicht."
                : _Store.ArtikelSubgruppen.Any(x => x != s && x.ArtikelKatId == neu.ArtikelKatId && x.Id == id) ? $"Subgruppe {id} gibt es in Artikelgruppe {neu.ArtikelKatId} schon."
                : s != null && s.ArtikelKatId != neu.ArtikelKatId && _Store.Artikel.Any(a => a.ArtikelgruppeId == s.ArtikelKatId && a.ArtikelSubkatId == s.Id)
                    ? $"Subgruppe {s.Id} hat Artikel; ihre Artikelgruppe bleibt."
                : null;
            if (fehler != null)
                return Task.FromResult(new WriteArtikeSubGruppenResponse { Success = false, Message = fehler });

            if (s == null)
            {
                s = new ArtikelSubgruppe { RowId = _Store.ArtikelSubgruppen.Select(x => x.RowId).DefaultIfEmpty(0).Max() + 1 };
                _Store.ArtikelSubgruppen.Add(s);
            }
            foreach (ArtikelSubgruppeUebersetzung u in _Store.ArtikelSubgruppenUebersetzungen.Where(u => u.ArtikelKatId == s.ArtikelKatId && u.ArtikelSubkatId == s.Id))
            {
                u.ArtikelKatId = neu.ArtikelKatId;
                u.ArtikelSubkatId = id;
            }
            s.Id = id;
            s.ArtikelKatId = neu.ArtikelKatId;
            s.Status = neu.Status.Length > 0 ? neu.Status : "A";
            s.Bezeichnung = neu.Bezeichnung.Trim();
            s.Beschrieb = neu.Beschrieb;
        }
        return Task.FromResult(new WriteArtikeSubGruppenResponse { Success = true, Message = "Subgruppe gespeichert." });
    }

    /// <summary>Deletes a subgroup with its translations; refused while articles belong to it.</summary>
    public override Task<DeleteArtikelSubGruppeResponse> DeleteArtikelSubGruppe(DeleteArtikelSubGruppeRequest request, ServerCallContext context)
    {
        if (Administrator(request.Token) == null)
            return Task.FromResult(new DeleteArtikelSubGruppeResponse { Success = false, Message = ZugriffVerweigert });
        int rowId = request.SubGruppe?.RowId ?? 0;

        lock (_Store.Sperre)
        {
            ArtikelSubgruppe? s = _Store.ArtikelSubgruppen.FirstOrDefault(x => x.RowId == rowId);
            if (s == null)
                return Task.FromResult(new DeleteArtikelSubGruppeResponse { Success = false, Message = $"Subgruppe {rowId} gibt es nicht." });
            if (_Store.Artikel.Any(a => a.ArtikelgruppeId == s.ArtikelKatId && a.ArtikelSubkatId == s.Id))
                return Task.FromResult(new DeleteArtikelSubGruppeResponse { Success = false, Message = $"Subgruppe {s.Id} hat noch Artikel." });
            _Store.ArtikelSubgruppen.Remove(s);
            _Store.ArtikelSubgruppenUebersetzungen.RemoveAll(u => u.ArtikelKatId == s.ArtikelKatId && u.ArtikelSubkatId == s.Id);
        }
        return Task.FromResult(new DeleteArtikelSubGruppeResponse { Success = true, Message = "Subgruppe gelöscht." });
    }

    public override Task<WriteArtikelSubgruppenBildResponse> WriteArtikelSubGruppenBild(WriteArtikelSubGruppenBildRequest request, ServerCallContext context)
    {
        if (Administrator(request.Token) == null)
            return Task.FromResult(new WriteArtikelSubgruppenBildResponse { Success = false, Message = ZugriffVerweigert });
        byte[]? bild = BildAusUpload(request.Bild, out string fehler);
        if (bild == null)
            return Task.FromResult(new WriteArtikelSubgruppenBildResponse { Success = false, Message = fehler });

        lock (_Store.Sperre)
        {
            ArtikelSubgruppe? s = _Store.ArtikelSubgruppen.FirstOrDefault(x => x.ArtikelKatId == request.ArtikelKatId && x.Id == request.Id);
            if (s == null)
                return Task.FromResult(new WriteArtikelSubgruppenBildResponse { Success = false, Message = $"Subgruppe {request.ArtikelKatId}/{request.Id} gibt es nicht." });
            s.Bild = bild;
        }
        return Task.FromResult(new WriteArtikelSubgruppenBildResponse { Success = true, Message = "Bild gespeichert." });
    }

    // ---- subgroup translations ----

    public override Task<ReadArtikelSubGruppenTranslationResponse> ReadArtikelSubGruppenTranslations(ReadArtikelSubGruppenTranslationRequest request, ServerCallContext context)
    {
        if (UserFromToken(request.Token) == null)
            return Task.FromResult(new ReadArtikelSubGruppenTranslationResponse { Success = false, Message = ZugriffVerweigert });

        var antwort = new ReadArtikelSubGruppenTranslationResponse { Success = true };
        lock (_Store.Sperre)
        {
            antwort.Translations.AddRange(_Store.ArtikelSubgruppenUebersetzungen
                .Where(t => t.ArtikelKatId == request.ArtikelKatId && t.ArtikelSubkatId == request.ArtikelSubkatId)
                .OrderBy(t => t.SprachCode)
                .Select(t => t.ToProto()));
        }
        return Task.FromResult(antwort);
    }

    /// <summary>Adds or changes the translation of a subgroup into one language.</summary>
    public override Task<WriteArtikelSubGruppeTranslationResponse> WriteArtikelSubGruppeTranslation(WriteArtikelSubGruppeTranslationRequest request, ServerCallContext context)
    {
        if (Administrator(request.Token) == null)
            return Task.FromResult(new WriteArtikelSubGruppeTranslationResponse { Success = false, Message = ZugriffVerweigert });
        OFArtikelSubGruppeTranslation? t = request.Translation;
        string sprache = string.IsNullOrEmpty(request.SprachCode) ? t?.SprachCode ?? string.Empty : request.SprachCode;

        lock (_Store.Sperre)
        {
            string? fehler = t == null ? "Keine Übersetzung übergeben."
                : !_Store.ArtikelSubgruppen.Any(s => s.ArtikelKatId == request.ArtikelKatId && s.Id == request.ArtikelSubkatId)
                    ? $"Subgruppe {request.ArtikelKatId}/{request.ArtikelSubkatId} gibt es nicht."
                : !IstSprache(sprache) ? $"Unbekannte Sprache '{sprache}'."
                : string.IsNullOrWhiteSpace(t.Bezeichnung) ? "Die Bezeichnung darf nicht leer sein."
                : null;
            if (fehler != null)
                return Task.FromResult(new WriteArtikelSubGruppeTranslationResponse { Success = false, Message = fehler });

            ArtikelSubgruppeUebersetzung? u = _Store.ArtikelSubgruppenUebersetzungen.FirstOrDefault(x =>
                x.ArtikelKatId == request.ArtikelKatId && x.ArtikelSubkatId == request.ArtikelSubkatId && x.SprachCode == sprache);
            if (u == null)
            {
                u = new ArtikelSubgruppeUebersetzung
                {
                    RowId = _Store.ArtikelSubgruppenUebersetzungen.Select(x => x.RowId).DefaultIfEmpty(0).Max() + 1,
                    ArtikelKatId = request.ArtikelKatId,
                    ArtikelSubkatId = request.ArtikelSubkatId,
                    SprachCode = sprache
                };
                _Store.ArtikelSubgruppenUebersetzungen.Add(u);
            }
            u.Bezeichnung = t!.Bezeichnung.Trim();
            u.Beschrieb = t.Beschrieb;
        }
        return Task.FromResult(new WriteArtikelSubGruppeTranslationResponse { Success = true, Message = "Übersetzung gespeichert." });
    }

    public override Task<DeleteArtikelSubGruppeTranslatioResponse> DeleteArtikelSubGruppeTranslation(DeleteArtikelSubGruppeTranslationRequest request, ServerCallContext context)
    {
        if (Administrator(request.Token) == null)
            return Task.FromResult(new DeleteArtikelSubGruppeTranslatioResponse { Success = false, Message = ZugriffVerweigert });
        int anzahl;
        lock (_Store.Sperre)
        {
            anzahl = _Store.ArtikelSubgruppenUebersetzungen.RemoveAll(t =>
                t.ArtikelKatId == request.ArtikelKatId && t.ArtikelSubkatId == request.ArtikelSubkatId && t.SprachCode == request.SprachCode);
        }
        return Task.FromResult(anzahl > 0
            ? new DeleteArtikelSubGruppeTranslatioResponse { Success = true, Message = "Übersetzung gelöscht." }
            : new DeleteArtikelSubGruppeTranslatioResponse { Success = false, Message = "Diese Übersetzung gibt es nicht." });
    }
}
