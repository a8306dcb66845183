/*
 * Carries an Id, Text, Typ, a decimal Steuersatz and a Konto, all defaulting to empty or zero.
 */
namespace Jaldafen.Shared.BOS;

public class OFSteuerKontierung
{
    public string Id { get; set; } = string.Empty;
    public string Text { get; set; } = string.Empty;
    public string Typ { get; set; } = string.Empty;
    public decimal Steuersatz { get; set; } = 0.0m;
    public string Konto { get; set; } = string.Empty;
}
