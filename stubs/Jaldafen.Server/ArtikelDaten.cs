// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Records of the area articles: an article's accounting fields and its translations, the price
// row as contract message.
using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Server;

/// <summary>An article's name, packaging and details in one language.</summary>
public partial class ArtikelUebersetzung
{
    public int RowId { get; set; }
    public string SprachCode { get; set; } = string.Empty;
    public string Bezeichnung { get; set; } = string.Empty;
    public string VerpackungEinheit { get; set; } = string.Empty;
    public string Details { get; set; } = string.Empty;

    public OFArtikelTranslation ToProto() => new()
    {
        RowId = RowId,
        SprachCode = SprachCode,
        Bezeichnung = Bezeichnung,
        VerpackungEinheit = VerpackungEinheit,
        Details = Details
    };
}

public partial class Artikel
{
    public string Konto { get; set; } = string.Empty;
    public string KostenArt { get; set; } = string.Empty;
    public string KostenStelle { get; set; } = string.Empty;
    public string KostenTraeger { get; set; } = string.Empty;
    public List<ArtikelUebersetzung> Uebersetzungen { get; set; } = new();

    /// <summary>The translation into the language, or null.</summary>
    public ArtikelUebersetzung? UebersetzungIn(string sprachCode)
    {
        return Uebersetzungen.FirstOrDefault(u => string.Equals(u.SprachCode, sprachCode, StringComparison.OrdinalIgnoreCase));
    }
}

public partial class ArtikelPreis
{
    public OFArtikelPreis ToProto()
    {
        var p = new OFArtikelPreis { RowId = RowId, KdgrpId = KdgrpId, Preis = Preis, GueltigVon = DateMgr.ConvertToTimestamp(GueltigVon) };
        if (GueltigBis.HasValue) p.GueltigBis = DateMgr.ConvertToTimestamp(GueltigBis.Value);
        return p;
    }
}
