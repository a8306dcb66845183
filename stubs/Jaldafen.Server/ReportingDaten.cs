// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area reporting: the fonts folder of the report viewer.

namespace Jaldafen.Server;

public partial class Einstellungen
{
    /// <summary>
    /// Stand-in only (not in the contract): the folder whose TrueType fonts ReadTTFonts sends to
    /// the report viewer (relative to the content root, or absolute).
    /// </summary>
    public string FontOrdner { get; set; } = string.Empty;
}
