/*
 * Holds one contact history entry for a customer and converts it to and from the OfosProto
 * OFHistory type, with DateMgr handling Datum. Both directions pass KontaktArt across as an object
 * instead of rebuilding it.
 */
using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Shared.BOS;

public class OFHistoryGUI
{
    public int Id { get; set; } = 0;
    public string KundeId { get; set; } = string.Empty;
    public DateTime Datum { get; set; } = DateTime.Today;
    public OFKontaktart KontaktArt { get; set; } = new OFKontaktart { Id = "S", Bezeichnung = "Sonstiges" };
    /// <summary>
    /// Reads and writes the Bezeichnung of the current KontaktArt object, so setting it changes
    /// that object; this class keeps no separate copy.
    /// </summary>
    public string KontaktArtBezeichnung
    {
        get { return KontaktArt.Bezeichnung; }
        set { KontaktArt.Bezeichnung = value; }
    }
    public string Vermerk { get; set; } = string.Empty;

    public OFHistoryGUI ConvertToGUI(OFHistory hist)
    {
        return new OFHistoryGUI
        {
            Id = hist.Id,
            KundeId = hist.KundeId,
            Datum = DateMgr.ConvertToDateTime(hist.Datum),
            KontaktArt = hist.KontaktArt,
            Vermerk = hist.Vermerk
        };
    }
    public OFHistory ConvertToProto(OFHistoryGUI hist)
    {
        return new OFHistory
        {
            Id = hist.Id,
            KundeId = hist.KundeId,
            Datum = DateMgr.ConvertToTimestamp(hist.Datum),
            KontaktArt = hist.KontaktArt,
            Vermerk = hist.Vermerk
        };
    }
}
