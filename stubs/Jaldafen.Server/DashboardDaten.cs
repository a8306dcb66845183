// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area dashboard: the contact history of a customer and the kinds of contact.
using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Server;

public partial class Kontaktart
{
    public string Id { get; set; } = string.Empty;
    public string Bezeichnung { get; set; } = string.Empty;
}

/// <summary>One contact with a customer (OFHistory); the kind is stored by its id.</summary>
public partial class KundenKontakt
{
    public int Id { get; set; }
    public string KundeId { get; set; } = string.Empty;
    public DateTime Datum { get; set; }
    public string KontaktartId { get; set; } = string.Empty;
    public string Vermerk { get; set; } = string.Empty;

    public OFHistory ToProto(Kontaktart? art) => new()
    {
        Id = Id,
        KundeId = KundeId,
        Datum = DateMgr.ConvertToTimestamp(Datum),
        KontaktArt = new OFKontaktart { Id = KontaktartId, Bezeichnung = art?.Bezeichnung ?? KontaktartId },
        Vermerk = Vermerk
    };
}
