/*
 * Pairs an article status code, defaulting to "A", with its Bezeichnung.
 */
namespace Jaldafen.Shared.BOS;

public class OFArtikelStatus
{
    public string Id { get; set; } = "A";
    public string Bezeichnung { get; set; } = string.Empty;

}
