// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// PDFsharp 6.2.4 finds no fonts by itself on Linux: this resolver gives it DejaVu Sans from the
// Debian package fonts-dejavu-core (/usr/share/fonts/truetype/dejavu) for every family asked for.
using PdfSharp.Fonts;

namespace Jaldafen.Server;

public sealed class PdfSchriften : IFontResolver
{
    private const string Ordner = "/usr/share/fonts/truetype/dejavu";
    private static readonly Lock _Sperre = new();

    /// <summary>Installs the resolver once, unless another one is installed already.</summary>
    public static void Einrichten()
    {
        lock (_Sperre)
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new PdfSchriften();
        }
    }

    public FontResolverInfo? ResolveTypeface(string familyName, bool isBold, bool isItalic)
    {
        return new FontResolverInfo(isBold ? "DejaVuSans-Bold" : "DejaVuSans");
    }

    public byte[]? GetFont(string faceName)
    {
        string pfad = Path.Combine(Ordner, faceName + ".ttf");
        if (!File.Exists(pfad))
            throw new FileNotFoundException($"Schrift {pfad} fehlt (Paket fonts-dejavu-core).", pfad);
        return File.ReadAllBytes(pfad);
    }
}
