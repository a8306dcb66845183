// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area discounts: ReadRabatte, WriteRabatt (administrators). The shop reads a customer's
// discounts through ReadKundenCachedData.
using Grpc.Core;
using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Server;

public partial class JaldafenService
{
    public override Task<ReadRabattResponse> ReadRabatte(ReadRabattRequest request, ServerCallContext context)
    {
        if (BenutzerAdminZuToken(request.Token) == null)
            return Task.FromResult(new ReadRabattResponse { Success = false, Message = ZugriffVerweigert });

        var antwort = new ReadRabattResponse { Success = true };
        lock (_Store.Sperre)
        {
            antwort.Rabatte.AddRange(_Store.Rabatte.Where(r => r.KundeId == request.KundeId)
                .OrderBy(r => r.GueltigVon).Select(r => r.ToProto()));
        }
        return Task.FromResult(antwort);
    }

    /// <summary>
    /// Id 0 adds a discount to the customer of the request, else that customer's discount is
    /// changed. The percent lies between 0 and 100, GueltigBis (if any) not before GueltigVon.
    /// </summary>
    public override Task<WriteRabattResponse> WriteRabatt(WriteRabattRequest request, ServerCallContext context)
    {
        if (BenutzerAdminZuToken(request.Token) == null)
            return Task.FromResult(new WriteRabattResponse { Success = false, Message = ZugriffVerweigert });

        OFRabatt r = request.Rabatt ?? new OFRabatt();
        DateTime von = DateMgr.ConvertToDateTime(r.GueltigVon).Date;
        DateTime? bis = DateMgr.ConvertToNullableDateTime(r.GueltigBis)?.Date;
        if (r.Prozent < 0 || r.Prozent > 100)
            return Task.FromResult(new WriteRabattResponse { Success = false, Message = "Der Rabatt muss zwischen 0 und 100 Prozent liegen." });
        if (bis.HasValue && bis.Value < von)
            return Task.FromResult(new WriteRabattResponse { Success = false, Message = "Gültig bis liegt vor Gültig von." });

        lock (_Store.Sperre)
        {
            if (!_Store.Benutzer.Any(b => b.Kunde && b.KundeId == request.KundeId && request.KundeId.Length > 0))
                return Task.FromResult(new WriteRabattResponse { Success = false, Message = $"Kunde {request.KundeId} nicht gefunden." });

            Rabatt? rabatt = null;
            if (r.Id != 0)
            {
                rabatt = _Store.Rabatte.FirstOrDefault(x => x.Id == r.Id && x.KundeId == request.KundeId);
                if (rabatt == null)
                    return Task.FromResult(new WriteRabattResponse { Success = false, Message = $"Rabatt {r.Id} nicht gefunden." });
            }
            else
            {
                rabatt = new Rabatt { Id = _Store.NaechsteRabattId(), KundeId = request.KundeId };
                _Store.Rabatte.Add(rabatt);
            }
            rabatt.Bezeichnung = r.Bezeichnung;
            rabatt.Prozent = r.Prozent;
            rabatt.GueltigVon = von;
            rabatt.GueltigBis = bis;
        }
        return Task.FromResult(new WriteRabattResponse { Success = true, Message = "Rabatt gespeichert." });
    }
}
