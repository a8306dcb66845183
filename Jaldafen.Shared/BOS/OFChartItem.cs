/*
 * Pairs a year, defaulting to the current year, with a decimal Umsatz amount.
 */
namespace Jaldafen.Shared.BOS;

public class OFChartItem
{
    public int Jahr { get; set; } = DateTime.Today.Year;
    public decimal Umsatz { get; set; } = 0.0m;
}
