// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area orders (page Bestellungen, dashboard): ReadBestellungen, UpdateBestellung, DeleteBestellung,
// GetBestellungReport. Only administrators and Sachbearbeiter may call them.
using Grpc.Core;
using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Server;

public partial class JaldafenService
{
    /// <summary>The user of the token if an administrator or Sachbearbeiter, else null.</summary>
    private Benutzer? SachbearbeiterZuToken(string token)
    {
        Benutzer? b = UserFromToken(token);
        return b != null && (b.Administrator || b.Sachbearbeiter) ? b : null;
    }

    /// <summary>
    /// The orders of a customer (KundeId; empty: of all customers) whose date lies in the range
    /// DatumVon..DatumBis, compared by day, both ends included (a missing end is open); NurOffene
    /// leaves out the invoiced ones (status F). Lines and status as stored, ordered by id.
    /// </summary>
    public override Task<ReadBestellungResponse> ReadBestellungen(ReadBestellungRequest request, ServerCallContext context)
    {
        if (SachbearbeiterZuToken(request.Token) == null)
            return Task.FromResult(new ReadBestellungResponse { Success = false, Message = ZugriffVerweigert });

        DateTime? von = DateMgr.ConvertToNullableDateTime(request.DatumVon)?.Date;
        DateTime? bis = DateMgr.ConvertToNullableDateTime(request.DatumBis)?.Date;
        var antwort = new ReadBestellungResponse { Success = true };
        lock (_Store.Sperre)
        {
            IEnumerable<Bestellung> liste = _Store.Bestellungen.Where(b =>
                (string.IsNullOrEmpty(request.KundeId) || b.KundeId == request.KundeId)
                && (!request.NurOffene || !b.IstFakturiert)
                && (von == null || b.Datum.Date >= von)
                && (bis == null || b.Datum.Date <= bis));
            foreach (Bestellung b in liste.OrderBy(b => b.Id))
                antwort.Bestellungen.Add(b.ToProto(_Store.KundeZuId(b.KundeId)));
        }
        return Task.FromResult(antwort);
    }

    /// <summary>
    /// Changes the status and the internal remark of an order; the rest stays as stored.
    /// The status must be one of B, A, G, F; F (invoiced) is set only by the invoicing run, and an
    /// invoiced order keeps it.
    /// </summary>
    public override Task<UpdateBestellungResponse> UpdateBestellung(UpdateBestellungRequest request, ServerCallContext context)
    {
        if (SachbearbeiterZuToken(request.Token) == null)
            return Task.FromResult(new UpdateBestellungResponse { Success = false, Message = ZugriffVerweigert });
        OFKomplettBestellung? neu = request.Bestellung;
        string status = neu?.Status?.Id ?? string.Empty;

        lock (_Store.Sperre)
        {
            Bestellung? b = neu == null ? null : _Store.Bestellungen.FirstOrDefault(x => x.Id == neu.Id);
            if (b == null)
                return Task.FromResult(new UpdateBestellungResponse { Success = false, Message = "Bestellung nicht gefunden." });
            if (!Bestellung.Stati.ContainsKey(status))
                return Task.FromResult(new UpdateBestellungResponse { Success = false, Message = $"Unbekannter Status '{status}'." });
            if (b.IstFakturiert && status != "F")
                return Task.FromResult(new UpdateBestellungResponse { Success = false, Message = "Die Bestellung ist fakturiert, ihr Status bleibt." });
            if (!b.IstFakturiert && status == "F")
                return Task.FromResult(new UpdateBestellungResponse { Success = false, Message = "Fakturiert wird eine Bestellung nur durch den Fakturalauf." });

            b.Status = status;
            b.BemerkungIntern = neu!.BemerkungIntern ?? string.Empty;
        }
        return Task.FromResult(new UpdateBestellungResponse { Success = true, Message = "Bestellung gespeichert." });
    }

    /// <summary>Deletes an order with its lines; an invoiced order stays.</summary>
    public override Task<DeleteBestellungResponse> DeleteBestellung(DeleteBestellungRequest request, ServerCallContext context)
    {
        if (SachbearbeiterZuToken(request.Token) == null)
            return Task.FromResult(new DeleteBestellungResponse { Success = false, Message = ZugriffVerweigert });

        lock (_Store.Sperre)
        {
            Bestellung? b = _Store.Bestellungen.FirstOrDefault(x => x.Id == request.BestellId);
            if (b == null)
                return Task.FromResult(new DeleteBestellungResponse { Success = false, Message = "Bestellung nicht gefunden." });
            if (b.IstFakturiert)
                return Task.FromResult(new DeleteBestellungResponse { Success = false, Message = "Eine fakturierte Bestellung kann nicht gelöscht werden." });
            _Store.Bestellungen.Remove(b);
        }
        return Task.FromResult(new DeleteBestellungResponse { Success = true, Message = "Bestellung gelöscht." });
    }

    /// <summary>The order as a PDF; DocFilename is the order id (the page names the file temp.&lt;id&gt;.pdf).</summary>
    public override Task<BestellungReportResponse> GetBestellungReport(BestellungReportRequest request, ServerCallContext context)
    {
        if (SachbearbeiterZuToken(request.Token) == null)
            return Task.FromResult(new BestellungReportResponse { Success = false, Message = ZugriffVerweigert });

        Bestellung? b;
        Benutzer? kunde;
        lock (_Store.Sperre)
        {
            b = _Store.Bestellungen.FirstOrDefault(x => x.Id == request.BestellId);
            kunde = b == null ? null : _Store.KundeZuId(b.KundeId);
            if (b != null)
                b = new Bestellung { Id = b.Id, KundeId = b.KundeId, Datum = b.Datum, Status = b.Status, BemerkungIntern = b.BemerkungIntern, Zeilen = b.Zeilen.ToList() };
        }
        if (b == null)
            return Task.FromResult(new BestellungReportResponse { Success = false, Message = "Bestellung nicht gefunden." });

        byte[] pdf = BestellungReport.Schreiben(b, kunde);
        return Task.FromResult(new BestellungReportResponse
        {
            Success = true,
            Report = new OFDocument
            {
                DocTitle = $"Bestellung {b.Id}",
                DocFilename = b.Id.ToString(),
                DocFiletype = "pdf",
                DocBuffer = Google.Protobuf.ByteString.CopyFrom(pdf)
            }
        });
    }
}
