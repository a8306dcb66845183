// Stand-in for DevExpress DXFontRepository: the process-wide store of fonts for report rendering.
// The viewer here shows the server's PDF, which embeds its fonts, so the fonts are only kept.
namespace DevExpress.Drawing;

public sealed class DXFontRepository
{
    public static DXFontRepository Instance { get; } = new();

    readonly List<byte[]> _fonts = new();

    DXFontRepository() { }

    public bool IsEmpty => _fonts.Count == 0;

    public void AddFont(byte[] fontData) => _fonts.Add(fontData);

    public void Clear() => _fonts.Clear();
}
