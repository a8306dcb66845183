/*
 * Holds a customer's discount with its percentage and validity span, and converts it to and from
 * the OfosProto OFRabatt type. Prozent moves between decimal and double, and the dates go through
 * DateMgr.
 */
using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Shared.BOS;

public class OFRabattGUI
{
    public int Id { get; set; } = 0;
    public string KundeId { get; set; } = string.Empty;
    public string Bezeichnung { get; set; } = string.Empty;
    public decimal Prozent { get; set; } = 0.0m;
    /// <summary>
    /// Defaults to 1900-01-01. GueltigBis defaults to null and is passed to
    /// DateMgr.ConvertToTimestamp as it is.
    /// </summary>
    public DateTime GueltigVon { get; set; } = new DateTime(1900, 01, 01);
    public DateTime? GueltigBis { get; set; } = null;

    public OFRabattGUI ConvertToGUI(OFRabatt rab)
    {
        return new OFRabattGUI
        {
            Id = rab.Id,
            KundeId = rab.KundeId,
            Bezeichnung = rab.Bezeichnung,
            Prozent = Convert.ToDecimal(rab.Prozent),
            GueltigVon = DateMgr.ConvertToDateTime(rab.GueltigVon),
            GueltigBis = DateMgr.ConvertToNullableDateTime(rab.GueltigBis)
        };
    }
    public OFRabatt ConvertToProto(OFRabattGUI rab)
    {
        return new OFRabatt
        {
            Id = rab.Id,
            KundeId = rab.KundeId,
            Bezeichnung = rab.Bezeichnung,
            Prozent = Convert.ToDouble(rab.Prozent),
            GueltigVon = DateMgr.ConvertToTimestamp(rab.GueltigVon),
            GueltigBis = DateMgr.ConvertToTimestamp(rab.GueltigBis)
        };
    }
}
