namespace Jaldafen.Shared.BOS;

/// <summary>
/// Pairs an article category with a subcategory.
/// </summary>
public class OFKAtSubKat
{
    public string ArtikelKategorieId { get; set; } = string.Empty;

    public string ArtikelSubKategorieId { get; set; } = string.Empty;
}
