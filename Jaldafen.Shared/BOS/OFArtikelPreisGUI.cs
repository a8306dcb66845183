/*
 * Holds one article price row with a decimal Preis and DateTime validity dates, and maps it to and
 * from the OfosProto OFArtikelPreis type, using DateMgr for the dates. Both methods read only
 * their argument, so any instance, even a fresh one, can act as the converter.
 */
using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Shared.BOS;

public class OFArtikelPreisGUI
{
    public string KdgrpId { get; set; } = string.Empty;
    public DateTime GueltigVon { get; set; } = DateTime.Today;
    public DateTime? GueltigBis { get; set; } = null;
    public decimal Preis { get; set; } = 0.0m;
    public int RowId { get; set; } = 0;

    public OFArtikelPreisGUI ConvertToGUI(OFArtikelPreis preis)
    {
        return new OFArtikelPreisGUI
        {
            KdgrpId = preis.KdgrpId,
            GueltigVon = DateMgr.ConvertToDateTime(preis.GueltigVon),
            GueltigBis = DateMgr.ConvertToNullableDateTime(preis.GueltigBis),
            Preis = Convert.ToDecimal(preis.Preis),
            RowId = preis.RowId
        };
    }
    /// <summary>
    /// Preis goes out as a double, and on the way back Convert.ToDecimal keeps at most 15
    /// significant digits.
    /// </summary>
    public OFArtikelPreis ConvertToProto(OFArtikelPreisGUI preis)
    {
        return new OFArtikelPreis()
        {
            KdgrpId = preis.KdgrpId,
            GueltigVon = DateMgr.ConvertToTimestamp(preis.GueltigVon),
            GueltigBis = DateMgr.ConvertToTimestamp(preis.GueltigBis),
            Preis = (double)preis.Preis,
            RowId = preis.RowId
        };
    }
}
