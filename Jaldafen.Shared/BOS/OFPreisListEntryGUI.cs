/*
 * Holds one article's price list row: the id, Bezeichnung, PreisEinkauf and PreisA to PreisC,
 * valid as of PerDatum, which defaults to today.
 */
namespace Jaldafen.Shared.BOS;

public class OFPreisListEntryGUI
{
    public DateTime PerDatum { get; set; } = DateTime.Today;
    public string ArtikelId { get; set; } = string.Empty;
    public string Bezeichnung { get; set; } = string.Empty;
    public decimal PreisEinkauf { get; set; } = 0.0m;
    public decimal PreisA { get; set; } = 0.0m;
    public decimal PreisB { get; set; } = 0.0m;
    public decimal PreisC { get; set; } = 0.0m;
}
