// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Store lists of the area article groups (read from seed.json by these names when present).
namespace Jaldafen.Server;

public partial class Store
{
    public List<ArtikelgruppeUebersetzung> ArtikelgruppenUebersetzungen { get; set; } = new();
    public List<ArtikelSubgruppeUebersetzung> ArtikelSubgruppenUebersetzungen { get; set; } = new();
}
