// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area shop: ReadArtikel.
using Grpc.Core;
using OfosProto;

namespace Jaldafen.Server;

public partial class JaldafenService
{
    /// <summary>
    /// The active articles of a product line (ArtikelkatId, empty: all lines) and subgroup
    /// (ArtikelsubkatId, empty: all subgroups), with the group prices valid today. A customer's
    /// token limits the list to the customer's product lines; without (or with an unknown) token
    /// all active articles are listed. The purchase price goes only to administrators and
    /// Sachbearbeiter. Name and packaging come in the request's language where translated.
    /// </summary>
    public override Task<ReadArtikelResponse> ReadArtikel(ReadArtikelRequest request, ServerCallContext context)
    {
        Benutzer? b = UserFromToken(request.Token);
        DateTime heute = DateTime.Today;
        bool intern = b != null && (b.Administrator || b.Sachbearbeiter);

        var antwort = new ReadArtikelResponse { Success = true };
        lock (_Store.Sperre)
        {
            IEnumerable<Artikel> liste = _Store.Artikel.Where(a => a.Status == "A");
            if (!string.IsNullOrEmpty(request.ArtikelkatId))
                liste = liste.Where(a => a.ArtikelgruppeId == request.ArtikelkatId);
            if (!string.IsNullOrEmpty(request.ArtikelsubkatId))
                liste = liste.Where(a => a.ArtikelSubkatId == request.ArtikelsubkatId);
            if (b != null && b.Kunde)
                liste = liste.Where(a => b.ArtikelGruppen.Contains(a.ArtikelgruppeId));

            foreach (Artikel a in liste)
            {
                ArtikelUebersetzung? u = a.UebersetzungIn(request.SprachCode);
                antwort.Artikel.Add(new OFArtikel
                {
                    ArtikelId = a.ArtikelId,
                    Bezeichnung = u?.Bezeichnung ?? a.Bezeichnung,
                    Status = a.Status,
                    VerpackungEinheit = string.IsNullOrEmpty(u?.VerpackungEinheit) ? a.VerpackungEinheit : u.VerpackungEinheit,
                    Masseinheit = a.Masseinheit,
                    PreisEinkauf = intern ? a.PreisEinkauf : 0.0,
                    Bild = Google.Protobuf.ByteString.CopyFrom(a.Bild ?? Array.Empty<byte>()),
                    PreisVKA = a.PreisPer("A", heute),
                    PreisVKB = a.PreisPer("B", heute),
                    PreisVKC = a.PreisPer("C", heute),
                    SteuerId = a.SteuerId
                });
            }
        }
        return Task.FromResult(antwort);
    }
}
