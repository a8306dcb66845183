// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area customer dashboard: ReadKunden, ReadKundenHistory, WriteKundenHistory, DeleteKundenHistory,
// ReadKundenInfo. Only administrators and Sachbearbeiter may call them.
using Grpc.Core;
using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Server;

public partial class JaldafenService
{
    /// <summary>The customers: the users marked Kunde that carry a customer id.</summary>
    public override Task<ReadKundenResponse> ReadKunden(ReadKundenRequest request, ServerCallContext context)
    {
        if (SachbearbeiterZuToken(request.Token) == null)
            return Task.FromResult(new ReadKundenResponse { Success = false, Message = ZugriffVerweigert });

        var antwort = new ReadKundenResponse { Success = true };
        lock (_Store.Sperre)
        {
            foreach (Benutzer b in _Store.Benutzer.Where(b => b.Kunde && !string.IsNullOrEmpty(b.KundeId)).OrderBy(b => b.KundeId))
            {
                antwort.Kunden.Add(new OFKunde
                {
                    KundeId = b.KundeId,
                    Kundenname = b.Kundenname,
                    Plz = b.Plz,
                    Ort = b.Ort,
                    Telefon = b.Telefon,
                    Mobile = b.Mobile,
                    Ansprechperson = b.Ansprechperson,
                    Bemerkung = b.Bemerkung
                });
            }
        }
        return Task.FromResult(antwort);
    }

    public override Task<ReadHistoryResponse> ReadKundenHistory(ReadHistoryRequest request, ServerCallContext context)
    {
        if (SachbearbeiterZuToken(request.Token) == null)
            return Task.FromResult(new ReadHistoryResponse { Success = false, Message = ZugriffVerweigert });

        var antwort = new ReadHistoryResponse { Success = true };
        lock (_Store.Sperre)
        {
            foreach (KundenKontakt k in _Store.KundenKontakte.Where(k => k.KundeId == request.KundeId).OrderByDescending(k => k.Datum))
                antwort.HistoryEntries.Add(k.ToProto(_Store.Kontaktarten.FirstOrDefault(a => a.Id == k.KontaktartId)));
        }
        return Task.FromResult(antwort);
    }

    /// <summary>
    /// Id 0: a new entry for the customer of the request; else the stored entry with that id is
    /// changed. The kind of contact must be a known one; its text comes from the store.
    /// </summary>
    public override Task<WriteHistoryResponse> WriteKundenHistory(WriteHistoryRequest request, ServerCallContext context)
    {
        if (SachbearbeiterZuToken(request.Token) == null)
            return Task.FromResult(new WriteHistoryResponse { Success = false, Message = ZugriffVerweigert });
        OFHistory? neu = request.HistoryEntry;
        string artId = neu?.KontaktArt?.Id ?? string.Empty;

        lock (_Store.Sperre)
        {
            if (neu == null || _Store.KundeZuId(request.KundeId) == null)
                return Task.FromResult(new WriteHistoryResponse { Success = false, Message = "Kunde unbekannt." });
            if (!_Store.Kontaktarten.Any(a => a.Id == artId))
                return Task.FromResult(new WriteHistoryResponse { Success = false, Message = $"Unbekannte Kontaktart '{artId}'." });

            KundenKontakt? k;
            if (neu.Id == 0)
            {
                k = new KundenKontakt { Id = _Store.KundenKontakte.Count == 0 ? 1 : _Store.KundenKontakte.Max(x => x.Id) + 1, KundeId = request.KundeId };
                _Store.KundenKontakte.Add(k);
            }
            else
            {
                k = _Store.KundenKontakte.FirstOrDefault(x => x.Id == neu.Id && x.KundeId == request.KundeId);
                if (k == null)
                    return Task.FromResult(new WriteHistoryResponse { Success = false, Message = "Eintrag nicht gefunden." });
            }
            k.Datum = DateMgr.ConvertToNullableDateTime(neu.Datum)?.Date ?? DateTime.Today;
            k.KontaktartId = artId;
            k.Vermerk = neu.Vermerk ?? string.Empty;
        }
        return Task.FromResult(new WriteHistoryResponse { Success = true, Message = "Eintrag gespeichert." });
    }

    public override Task<DeleteHistoryResponse> DeleteKundenHistory(DeleteHistoryRequest request, ServerCallContext context)
    {
        if (SachbearbeiterZuToken(request.Token) == null)
            return Task.FromResult(new DeleteHistoryResponse { Success = false, Message = ZugriffVerweigert });

        lock (_Store.Sperre)
        {
            int geloescht = _Store.KundenKontakte.RemoveAll(k => k.Id == (request.HistoryEntry?.Id ?? 0));
            if (geloescht == 0)
                return Task.FromResult(new DeleteHistoryResponse { Success = false, Message = "Eintrag nicht gefunden." });
        }
        return Task.FromResult(new DeleteHistoryResponse { Success = true, Message = "Eintrag gelöscht." });
    }

    /// <summary>
    /// Key figures of a customer per the request's date (none: today), from the stored orders:
    /// turnover (sum of the line totals incl. tax) of orders dated in that year and in the year
    /// before, whatever their status; open items: the total of all orders not yet invoiced.
    /// </summary>
    public override Task<ReadKundenInfoResponse> ReadKundenInfo(ReadKundenInfoRequest request, ServerCallContext context)
    {
        if (SachbearbeiterZuToken(request.Token) == null)
            return Task.FromResult(new ReadKundenInfoResponse { Success = false, Message = ZugriffVerweigert });

        int jahr = (DateMgr.ConvertToNullableDateTime(request.Datum) ?? DateTime.Today).Year;
        lock (_Store.Sperre)
        {
            Benutzer? kunde = _Store.KundeZuId(request.KundeId);
            if (kunde == null)
                return Task.FromResult(new ReadKundenInfoResponse { Success = false, Message = "Kunde unbekannt." });

            List<Bestellung> bestellungen = _Store.Bestellungen.Where(b => b.KundeId == kunde.KundeId).ToList();
            double Umsatz(int j) => Math.Round(bestellungen.Where(b => b.Datum.Year == j).Sum(b => b.Total), 2);
            return Task.FromResult(new ReadKundenInfoResponse
            {
                Success = true,
                Info = new OFKundenInfo
                {
                    KundeId = kunde.KundeId,
                    Jahr = jahr,
                    Umsatz = Umsatz(jahr),
                    VorJahr = jahr - 1,
                    UmsatzVj = Umsatz(jahr - 1),
                    OffenePosten = Math.Round(bestellungen.Where(b => !b.IstFakturiert).Sum(b => b.Total), 2),
                    DebiNbr = kunde.DebiNbr
                }
            });
        }
    }
}
