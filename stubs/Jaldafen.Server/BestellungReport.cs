// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area orders: the order report, a PDF (PDFsharp 6.2.4) written from the stored order and its
// customer: address, date, status, the lines and the total (the internal remark stays out).
using System.Globalization;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Jaldafen.Server;

public static class BestellungReport
{
    private static readonly CultureInfo Kultur = CultureInfo.GetCultureInfo("de-CH");

    public static byte[] Schreiben(Bestellung bestellung, Benutzer? kunde)
    {
        PdfSchriften.Einrichten();
        using var dokument = new PdfDocument();
        dokument.Info.Title = $"Bestellung {bestellung.Id}";
        PdfPage seite = dokument.AddPage();
        XGraphics gfx = XGraphics.FromPdfPage(seite);
        var titel = new XFont("DejaVu Sans", 16, XFontStyleEx.Bold);
        var fett = new XFont("DejaVu Sans", 9, XFontStyleEx.Bold);
        var text = new XFont("DejaVu Sans", 9);
        double y = 60;

        void Zeile(string inhalt, XFont schrift, double x = 50)
        {
            gfx.DrawString(inhalt, schrift, XBrushes.Black, x, y);
        }

        // address block
        if (kunde != null)
        {
            foreach (string teil in new[] { kunde.Kundenname, kunde.Anrede + " " + kunde.Ansprechperson, kunde.Adresse1,
                         kunde.Adresse2, (kunde.Plz + " " + kunde.Ort).Trim(), kunde.Land })
            {
                if (string.IsNullOrWhiteSpace(teil)) continue;
                Zeile(teil.Trim(), text);
                y += 13;
            }
        }
        y += 30;
        Zeile($"Bestellung {bestellung.Id}", titel);
        y += 22;
        Zeile($"Kunde: {bestellung.KundeId}    Datum: {bestellung.Datum.ToString("dd.MM.yyyy", Kultur)}    " +
              $"Status: {Bestellung.Stati.GetValueOrDefault(bestellung.Status, bestellung.Status)}", text);
        y += 26;

        // lines: article, description, quantity, price, discount, tax, total (right-aligned numbers)
        double[] rechts = { 0, 0, 340, 400, 450, 500, 550 };
        string[] kopf = { "Artikel", "Bezeichnung", "Menge", "Preis", "Rabatt", "MWST", "Total" };
        void Spalten(string[] werte, XFont schrift)
        {
            Zeile(werte[0], schrift);
            Zeile(werte[1], schrift, 100);
            for (int i = 2; i < werte.Length; i++)
            {
                XSize breite = gfx.MeasureString(werte[i], schrift);
                gfx.DrawString(werte[i], schrift, XBrushes.Black, rechts[i] - breite.Width, y);
            }
            y += 14;
        }
        Spalten(kopf, fett);
        gfx.DrawLine(XPens.Black, 50, y - 10, 550, y - 10);
        foreach (BestellZeile z in bestellung.Zeilen)
        {
            Spalten(new[] { z.ArtikelId, z.ArtikelBezeichnung, Zahl(z.Menge), Zahl(z.Preis), Zahl(z.Rabatt), Zahl(z.Steuer), Zahl(z.Total) }, text);
        }
        gfx.DrawLine(XPens.Black, 50, y - 10, 550, y - 10);
        y += 4;
        Spalten(new[] { "", "Total CHF (inkl. MWST " + Zahl(bestellung.Zeilen.Sum(z => z.Steuer)) + ")", "", "", "", "", Zahl(bestellung.Total) }, fett);

        using var strom = new MemoryStream();
        dokument.Save(strom, false);
        return strom.ToArray();
    }

    private static string Zahl(double wert) => wert.ToString("N2", Kultur);
}
