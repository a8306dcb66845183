// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Records of the area article groups: the translations of product lines and subgroups.
using OfosProto;

namespace Jaldafen.Server;

/// <summary>A product line's name and description in one language.</summary>
public partial class ArtikelgruppeUebersetzung
{
    public string ArtikelKatId { get; set; } = string.Empty;
    public string SprachCode { get; set; } = string.Empty;
    public string Bezeichnung { get; set; } = string.Empty;
    public string Beschrieb { get; set; } = string.Empty;

    public OFArtikelGruppeTranslation ToProto() => new() { SprachCode = SprachCode, Bezeichnung = Bezeichnung, Beschrieb = Beschrieb };
}

/// <summary>A subgroup's name and description in one language.</summary>
public partial class ArtikelSubgruppeUebersetzung
{
    public int RowId { get; set; }
    public string ArtikelKatId { get; set; } = string.Empty;
    public string ArtikelSubkatId { get; set; } = string.Empty;
    public string SprachCode { get; set; } = string.Empty;
    public string Bezeichnung { get; set; } = string.Empty;
    public string Beschrieb { get; set; } = string.Empty;

    public OFArtikelSubGruppeTranslation ToProto() => new() { RowId = RowId, SprachCode = SprachCode, Bezeichnung = Bezeichnung, Beschrieb = Beschrieb };
}
