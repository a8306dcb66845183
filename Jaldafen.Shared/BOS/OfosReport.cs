/*
 * Describes a report by its Id, Bezeichnung and Beschrieb strings.
 */
namespace Jaldafen.Shared.BOS;

public class OfosReport
{
    public string Id { get; set; } = string.Empty;
    public string Bezeichnung { get; set; } = string.Empty;
    public string Beschrieb { get; set; } = string.Empty;
}
