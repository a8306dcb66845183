// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area reporting: the fonts folder setting and the font resolver PDFsharp 6.2.4 needs on Linux.
using PdfSharp.Fonts;

namespace Jaldafen.Server;

public partial class Einstellungen
{
    /// <summary>
    /// Stand-in only (not in the contract): the folder whose TrueType fonts ReadTTFonts sends to
    /// the report viewer and from which the PDFs take "Liberation Sans" (relative to the content
    /// root, or absolute).
    /// </summary>
    public string FontOrdner { get; set; } = string.Empty;
}

/// <summary>
/// Gives PDFsharp the Liberation Sans files of the fonts folder, whatever family is asked for.
/// PDFsharp wants one resolver for the whole process, so there is one instance.
/// </summary>
public sealed class BerichtSchriften : IFontResolver
{
    public static readonly BerichtSchriften Instanz = new();

    /// <summary>The folder the files are read from (set before each document).</summary>
    public string Ordner { get; set; } = string.Empty;

    public static void Verwenden(string ordner)
    {
        Instanz.Ordner = ordner;
        GlobalFontSettings.FontResolver = Instanz;
    }

    public FontResolverInfo? ResolveTypeface(string familyName, bool bold, bool italic)
    {
        string stil = (bold, italic) switch
        {
            (true, true) => "BoldItalic",
            (true, false) => "Bold",
            (false, true) => "Italic",
            _ => "Regular"
        };
        return new FontResolverInfo("LiberationSans-" + stil);
    }

    public byte[]? GetFont(string faceName)
    {
        string datei = Path.Combine(Ordner, faceName + ".ttf");
        if (!File.Exists(datei))
            throw new InvalidOperationException($"Die Schrift {faceName}.ttf fehlt im Schriften-Ordner {Ordner}.");
        return File.ReadAllBytes(datei);
    }
}
