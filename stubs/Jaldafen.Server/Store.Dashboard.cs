// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area dashboard: the kinds of contact (from the seed) and the contact history of the customers.
namespace Jaldafen.Server;

public partial class Store
{
    public List<Kontaktart> Kontaktarten { get; set; } = new();
    public List<KundenKontakt> KundenKontakte { get; set; } = new();

    /// <summary>The customer user of a customer id, or null (call it inside the lock).</summary>
    public Benutzer? KundeZuId(string kundeId) =>
        Benutzer.FirstOrDefault(b => b.Kunde && !string.IsNullOrEmpty(kundeId) && b.KundeId == kundeId);
}
