// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area caches: ReadTranslations, ReadEarlyCachedData, ReadCachedData, ReadKundenCachedData.
using Grpc.Core;
using OfosProto;

namespace Jaldafen.Server;

public partial class JaldafenService
{
    /// <summary>The texts of one language (no login needed; none found is no error).</summary>
    public override Task<TranslationReadResponse> ReadTranslations(TranslationReadRequest request, ServerCallContext context)
    {
        var antwort = new TranslationReadResponse { Success = true };
        lock (_Store.Sperre)
        {
            antwort.Translations.AddRange(_Store.Uebersetzungen
                .Where(u => string.Equals(u.SprachCode, request.SprachCode, StringComparison.OrdinalIgnoreCase))
                .Select(u => u.ToProto()));
        }
        return Task.FromResult(antwort);
    }

    /// <summary>
    /// Before login (landing page): languages, countries, the active product lines and their
    /// active subgroups, in the request's language where translated.
    /// </summary>
    public override Task<ReadEarlyCachedDataResponse> ReadEarlyCachedData(ReadCachedDataRequest request, ServerCallContext context)
    {
        var antwort = new ReadEarlyCachedDataResponse { Success = true };
        lock (_Store.Sperre)
        {
            antwort.Sprachen.AddRange(_Store.Sprachen.Select(s => s.ToProto()));
            antwort.Laender.AddRange(_Store.Laender.Select(l => l.ToProto()));
            var aktiveGruppen = _Store.Artikelgruppen.Where(g => g.Status == "A").ToList();
            antwort.ArtikelGruppen.AddRange(aktiveGruppen.Select(g => GruppeUebersetzt(g, request.SprachCode)));
            antwort.ArtikelSubgruppen.AddRange(_Store.ArtikelSubgruppen
                .Where(s => s.Status == "A" && aktiveGruppen.Any(g => g.Id == s.ArtikelKatId))
                .Select(s => SubgruppeUebersetzt(s, request.SprachCode)));
        }
        return Task.FromResult(antwort);
    }

    /// <summary>
    /// After login: tax rates and codes, customer groups, all product lines, settings. The mail
    /// password stays on the server: every login gets these settings in its browser.
    /// </summary>
    public override Task<ReadCachedDataResponse> ReadCachedData(ReadCachedDataRequest request, ServerCallContext context)
    {
        if (UserFromToken(request.Token) == null)
        {
            return Task.FromResult(new ReadCachedDataResponse { Success = false, Message = ZugriffVerweigert });
        }

        var antwort = new ReadCachedDataResponse { Success = true };
        lock (_Store.Sperre)
        {
            antwort.SteuerCodes.AddRange(_Store.SteuerSaetze.Select(s => s.ToProto()));
            antwort.SteuerSimpleCodes.AddRange(_Store.SteuerCodes.Select(s => s.ToProto()));
            antwort.KundenGruppen.AddRange(_Store.Kundengruppen.Select(k => k.ToProto()));
            antwort.ArtikelGruppen.AddRange(_Store.Artikelgruppen.Select(g => g.ToProto()));
            antwort.Settings = _Store.Einstellungen.ToProto();
            antwort.Settings.MailPassword = string.Empty;
        }
        return Task.FromResult(antwort);
    }

    /// <summary>For a logged-in customer: their discounts and their product lines.</summary>
    public override Task<ReadKundenCachedDataResponse> ReadKundenCachedData(ReadKundenCachedDataRequest request, ServerCallContext context)
    {
        Benutzer? b = UserFromToken(request.Token);
        if (b == null)
        {
            return Task.FromResult(new ReadKundenCachedDataResponse { Success = false, Message = ZugriffVerweigert });
        }
        if (!b.Kunde || string.IsNullOrEmpty(b.KundeId))
        {
            return Task.FromResult(new ReadKundenCachedDataResponse { Success = false, Message = "Dieses Login gehört zu keinem Kunden." });
        }

        var antwort = new ReadKundenCachedDataResponse { Success = true };
        lock (_Store.Sperre)
        {
            antwort.Rabatte.AddRange(_Store.Rabatte.Where(r => r.KundeId == b.KundeId).Select(r => r.ToProto()));
            antwort.ArtikelGruppen.AddRange(_Store.Artikelgruppen
                .Where(g => b.ArtikelGruppen.Contains(g.Id))
                .Select(g => GruppeUebersetzt(g, request.SprachCode)));
        }
        return Task.FromResult(antwort);
    }
}
