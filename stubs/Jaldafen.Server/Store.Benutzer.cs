// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area users and registrations: the open registrations and the next free numbers.
namespace Jaldafen.Server;

public partial class Store
{
    public List<Anmeldung> Anmeldungen { get; set; } = new();

    // The next free numbers; call them inside the lock.
    public int NaechsteAnmeldungId() => Anmeldungen.Count == 0 ? 1 : Anmeldungen.Max(a => a.Id) + 1;
    public int NaechsteUserId() => Benutzer.Count == 0 ? 1 : Benutzer.Max(b => b.UserId) + 1;
    public int NaechsteRabattId() => Rabatte.Count == 0 ? 1 : Rabatte.Max(r => r.Id) + 1;
    public int NaechsteDebiNbr() => Benutzer.Count == 0 ? 1000 : Math.Max(1000, Benutzer.Max(b => b.DebiNbr) + 1);

    /// <summary>"K" and the next number above the numbers of the stored customer ids (K1000 -> K1001).</summary>
    public string NaechsteKundeId()
    {
        int max = Benutzer.Select(b => b.KundeId.StartsWith('K') && int.TryParse(b.KundeId[1..], out int n) ? n : 0)
            .DefaultIfEmpty(0).Max();
        return $"K{Math.Max(max, 999) + 1}";
    }

    public bool LoginVergeben(string login, int ausserUserId = 0) =>
        Benutzer.Any(b => b.UserId != ausserUserId && string.Equals(b.Login, login.Trim(), StringComparison.OrdinalIgnoreCase));
}
