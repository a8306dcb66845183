/*
 * Maps one article tax row, with its decimal SteuerSatz and DateTime validity span, to and from
 * the OfosProto OFArtikelSteuer type. OFArtikelStammItemGUI calls it once for each element of
 * ArtikelSteuern. Like the other converters here, both methods use only their argument.
 */
using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Shared.BOS;

public class OFArtikelSteuerGUI
{
    public string SteuerId { get; set; } = string.Empty;
    public string Bezeichnung { get; set; } = string.Empty;
    public decimal SteuerSatz { get; set; } = 0.0m;
    public DateTime GueltigVon { get; set; } = DateTime.Today;
    public DateTime? GueltigBis { get; set; } = null;
    public int RowId { get; set; } = 0;

    public OFArtikelSteuerGUI ConvertToGUI(OFArtikelSteuer steuer)
    {
        return new OFArtikelSteuerGUI
        {
            SteuerId = steuer.SteuerId,
            Bezeichnung = steuer.Bezeichnung,
            SteuerSatz = Convert.ToDecimal(steuer.SteuerSatz),
            GueltigVon = DateMgr.ConvertToDateTime(steuer.GueltigVon),
            GueltigBis = DateMgr.ConvertToNullableDateTime(steuer.GueltigBis),
            RowId = steuer.RowId
        };
    }
    /// <summary>
    /// SteuerSatz is cast to double, and GueltigBis goes to DateMgr.ConvertToTimestamp whether or
    /// not it is null.
    /// </summary>
    public OFArtikelSteuer ConvertToProto(OFArtikelSteuerGUI steuer)
    {
        return new OFArtikelSteuer()
        {
            SteuerId = steuer.SteuerId,
            Bezeichnung = steuer.Bezeichnung,
            SteuerSatz = (double)steuer.SteuerSatz,
            GueltigVon = DateMgr.ConvertToTimestamp(steuer.GueltigVon),
            GueltigBis = DateMgr.ConvertToTimestamp(steuer.GueltigBis),
            RowId = steuer.RowId
        };
    }
}
