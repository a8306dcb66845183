/*
 * Holds one tax rate with validity dates for form validation, and converts it to and from the
 * OfosProto OFSteuerSatz type, which the signatures name fully qualified. Convert moves rates
 * between decimal and double, and the dates go through DateMgr.
 */
using Jaldafen.Shared.Helper;
using OfosProto;
using System.ComponentModel.DataAnnotations;

namespace Jaldafen.Shared.BOS;
public class OFSteuerSatzGUI
{
    public int Id { get; set; } = 0;

    /// <summary>
    /// RequiredAttribute rejects the empty default, so a new instance fails validation until
    /// SteuerId is set.
    /// </summary>
    [Required(ErrorMessage = "SteuerId muss angegeben werden.")]
    public string SteuerId { get; set; } = string.Empty;
    public string Bezeichnung { get; set; } = string.Empty;
    public decimal SteuerSatz { get; set; } = 0.0m;

    [Required(ErrorMessage = "Gueltig von muss angegeben werden.")]
    public DateTime GueltigVon { get; set; } = new DateTime(1900, 1, 1);
    public DateTime? GueltigBis { get; set; } = null;

    public OFSteuerSatzGUI ConvertToGUI(OfosProto.OFSteuerSatz satz)
    {
        return new OFSteuerSatzGUI
        {
            Id = satz.Id,
            SteuerId = satz.SteuerId,
            Bezeichnung = satz.Bezeichnung,
            SteuerSatz = Convert.ToDecimal(satz.SteuerSatz),
            GueltigVon = DateMgr.ConvertToDateTime(satz.GueltigVon),
            GueltigBis = DateMgr.ConvertToNullableDateTime(satz.GueltigBis)
        };
    }
    /// <summary>
    /// SteuerSatz goes out as a double, and GueltigBis is handed to DateMgr.ConvertToTimestamp even
    /// when it is null.
    /// </summary>
    public OfosProto.OFSteuerSatz ConvertToProto(OFSteuerSatzGUI satz)
    {
        return new OfosProto.OFSteuerSatz
        {
            Id = satz.Id,
            SteuerId = satz.SteuerId,
            Bezeichnung = satz.Bezeichnung,
            SteuerSatz = Convert.ToDouble(satz.SteuerSatz),
            GueltigVon = DateMgr.ConvertToTimestamp(satz.GueltigVon),
            GueltigBis = DateMgr.ConvertToTimestamp(satz.GueltigBis)
        };
    }
}
