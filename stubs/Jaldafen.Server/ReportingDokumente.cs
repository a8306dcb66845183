// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area reporting: the lists as PDF (PDFsharp 6.2.4, fonts from PdfSchriften) or Excel (ClosedXML
// 0.105.1), the invoices and the summary of an invoicing run.
using System.Globalization;
using ClosedXML.Excel;
using Jaldafen.Shared.Helper;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Jaldafen.Server;

public sealed record Spalte(string Titel, double Breite, bool Zahl = false);

/// <summary>A list: title, subtitle, columns and rows (a cell is a string, a double or null).</summary>
public sealed record Tabelle(string Titel, string Untertitel, List<Spalte> Spalten, List<object?[]> Zeilen);

/// <summary>One invoice: the order, its customer and the invoice date.</summary>
public sealed record Rechnung(Bestellung Bestellung, Benutzer? Kunde, DateTime FakturaDatum)
{
    public double Netto => Bestellung.Zeilen.Sum(z => ZeileNetto(z));
    public double Mwst => Bestellung.Zeilen.Sum(z => z.Steuer);
    /// <summary>Net plus tax, rounded to five hundredths.</summary>
    public double Total => (double)RoundMgr.RoundTo5((decimal)(Netto + Mwst));

    /// <summary>Quantity times price less the discount amount.</summary>
    public static double ZeileNetto(BestellZeile z) => z.Menge * z.Preis - z.Rabatt;
}

public static class Bericht
{
    public const string PdfTyp = "application/pdf";
    public const string ExcelTyp = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
    private const string Schrift = "DejaVu Sans";
    private const double Rand = 40;
    private const double Zeilenhoehe = 13;

    public static string Betrag(double wert) => wert.ToString("0.00", CultureInfo.InvariantCulture);
    public static string Datum(DateTime wert) => wert.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
    private static string Zelle(object? wert) => wert is double d ? Betrag(d) : wert?.ToString() ?? string.Empty;

    public static byte[] TabelleAlsExcel(Tabelle t)
    {
        using var mappe = new XLWorkbook();
        IXLWorksheet blatt = mappe.Worksheets.Add(t.Titel.Length > 31 ? t.Titel[..31] : t.Titel);
        blatt.Cell(1, 1).Value = t.Titel;
        blatt.Cell(1, 1).Style.Font.Bold = true;
        blatt.Cell(2, 1).Value = t.Untertitel;
        for (int s = 0; s < t.Spalten.Count; s++)
        {
            blatt.Cell(4, s + 1).Value = t.Spalten[s].Titel;
            blatt.Cell(4, s + 1).Style.Font.Bold = true;
            blatt.Column(s + 1).Width = t.Spalten[s].Breite / 5;
        }
        for (int r = 0; r < t.Zeilen.Count; r++)
        {
            for (int s = 0; s < t.Spalten.Count; s++)
            {
                IXLCell zelle = blatt.Cell(r + 5, s + 1);
                if (t.Zeilen[r][s] is double d)
                {
                    zelle.Value = d;
                    zelle.Style.NumberFormat.Format = "0.00";
                }
                else
                {
                    zelle.Value = t.Zeilen[r][s]?.ToString() ?? string.Empty;
                }
            }
        }
        using var ms = new MemoryStream();
        mappe.SaveAs(ms);
        return ms.ToArray();
    }

    public static byte[] TabelleAlsPdf(Tabelle t, bool quer)
    {
        PdfSchriften.Einrichten();
        var doc = new PdfDocument();
        doc.Info.Title = t.Titel;
        var seite = new Seite(doc, quer);
        seite.Kopf(t.Titel, t.Untertitel);
        ZeichneTabelle(seite, t.Spalten, t.Zeilen);
        seite.Ende();
        return Speichern(doc);
    }

    public static byte[] RechnungAlsPdf(Rechnung r, Einstellungen absender)
    {
        PdfSchriften.Einrichten();
        var doc = new PdfDocument();
        doc.Info.Title = $"Rechnung {r.Bestellung.Id}";
        ZeichneRechnung(doc, r, absender);
        return Speichern(doc);
    }

    /// <summary>The summary of an invoicing run, followed by each of its invoices.</summary>
    public static byte[] FakturalaufAlsPdf(List<Rechnung> rechnungen, string untertitel, Einstellungen absender)
    {
        PdfSchriften.Einrichten();
        var doc = new PdfDocument();
        doc.Info.Title = "Fakturierung";
        var seite = new Seite(doc, false);
        seite.Kopf("Fakturierung", untertitel);
        if (rechnungen.Count == 0)
        {
            seite.Text("Keine gelieferten, noch nicht fakturierten Bestellungen.", 0);
        }
        else
        {
            var spalten = new List<Spalte>
            {
                new("Rechnung", 55), new("Kunde", 50), new("Name", 160), new("Bestellt am", 70),
                new("Netto", 60, true), new("MWST", 50, true), new("Total", 60, true)
            };
            var zeilen = rechnungen.Select(r => new object?[]
            {
                r.Bestellung.Id.ToString(), r.Bestellung.KundeId, r.Kunde?.Kundenname ?? string.Empty,
                Datum(r.Bestellung.Datum), r.Netto, r.Mwst, r.Total
            }).ToList();
            zeilen.Add(new object?[] { "Total", string.Empty, $"{rechnungen.Count} Rechnungen", string.Empty,
                rechnungen.Sum(r => r.Netto), rechnungen.Sum(r => r.Mwst), rechnungen.Sum(r => r.Total) });
            ZeichneTabelle(seite, spalten, zeilen);
        }
        seite.Ende();
        foreach (Rechnung r in rechnungen)
        {
            ZeichneRechnung(doc, r, absender);
        }
        return Speichern(doc);
    }

    private static void ZeichneRechnung(PdfDocument doc, Rechnung r, Einstellungen absender)
    {
        Bestellung b = r.Bestellung;
        var seite = new Seite(doc, false);
        seite.Text(absender.SenderFriendlyname, 0, fett: true);
        seite.Text(absender.EmailSender, 0);
        seite.Abstand(2);
        Benutzer? k = r.Kunde;
        var adresse = new[] { k?.Kundenname, k?.Ansprechperson, k?.Adresse1, k?.Adresse2, k?.Adresse3, $"{k?.Plz} {k?.Ort}".Trim(), k?.Land };
        foreach (string? z in adresse.Where(z => !string.IsNullOrWhiteSpace(z)))
        {
            seite.Text(z!, 300);
        }
        seite.Abstand(2);
        seite.Kopf($"Rechnung {b.Id}", $"Rechnungsdatum {Datum(r.FakturaDatum)}   Bestellung {b.Id} vom {Datum(b.Datum)}   Kunde {b.KundeId}");
        if (!string.IsNullOrEmpty(k?.Mwstnummer)) seite.Text($"MWST-Nummer Kunde: {k!.Mwstnummer}", 0);
        seite.Abstand(1);
        var spalten = new List<Spalte>
        {
            new("Artikel", 50), new("Bezeichnung", 170), new("Menge", 45, true), new("Preis", 50, true),
            new("Rabatt", 50, true), new("Netto", 55, true), new("MWST %", 45, true), new("MWST", 50, true)
        };
        var zeilen = b.Zeilen.Select(z => new object?[]
        {
            z.ArtikelId, z.ArtikelBezeichnung, z.Menge, z.Preis, z.Rabatt, Rechnung.ZeileNetto(z), z.SteuerSatz, z.Steuer
        }).ToList();
        zeilen.Add(new object?[] { string.Empty, "Total netto", null, null, null, r.Netto, null, r.Mwst });
        zeilen.Add(new object?[] { string.Empty, "Rechnungstotal inkl. MWST (CHF)", null, null, null, r.Total, null, null });
        ZeichneTabelle(seite, spalten, zeilen);
        seite.Abstand(1);
        seite.Text("Zahlbar innert 30 Tagen netto.", 0);
        seite.Ende();
    }

    private static void ZeichneTabelle(Seite seite, List<Spalte> spalten, List<object?[]> zeilen)
    {
        double faktor = seite.Breite / spalten.Sum(s => s.Breite);
        void Kopfzeile()
        {
            seite.Zeile(spalten.Select(s => s.Titel).ToArray(), spalten, faktor, fett: true);
            seite.Linie();
        }
        Kopfzeile();
        foreach (object?[] z in zeilen)
        {
            if (seite.Voll()) { seite.Umbruch(); Kopfzeile(); }
            seite.Zeile(z.Select(Zelle).ToArray(), spalten, faktor, fett: false);
        }
    }

    private static byte[] Speichern(PdfDocument doc)
    {
        using var ms = new MemoryStream();
        doc.Save(ms, false);
        return ms.ToArray();
    }

    /// <summary>Writes lines down A4 pages and starts a new page when one is full.</summary>
    private sealed class Seite
    {
        private readonly PdfDocument _Doc;
        private readonly bool _Quer;
        private XGraphics _Gfx = null!;
        private PdfPage _Page = null!;
        private double _Y;
        private readonly XFont _Normal = new(Schrift, 8, XFontStyleEx.Regular);
        private readonly XFont _Fett = new(Schrift, 8, XFontStyleEx.Bold);

        public Seite(PdfDocument doc, bool quer)
        {
            _Doc = doc;
            _Quer = quer;
            Umbruch();
        }

        public double Breite => _Page.Width.Point - 2 * Rand;
        public bool Voll() => _Y + Zeilenhoehe > _Page.Height.Point - Rand;

        public void Umbruch()
        {
            _Gfx?.Dispose();
            _Page = _Doc.AddPage();
            _Page.Size = PdfSharp.PageSize.A4;
            if (_Quer) _Page.Orientation = PdfSharp.PageOrientation.Landscape;
            _Gfx = XGraphics.FromPdfPage(_Page);
            _Y = Rand;
        }

        public void Kopf(string titel, string untertitel)
        {
            _Gfx.DrawString(titel, new XFont(Schrift, 14, XFontStyleEx.Bold), XBrushes.Black, new XPoint(Rand, _Y + 14));
            _Y += 22;
            Text(untertitel, 0);
            Abstand(1);
        }

        public void Text(string text, double x, bool fett = false)
        {
            if (Voll()) Umbruch();
            _Gfx.DrawString(text, fett ? _Fett : _Normal, XBrushes.Black, new XPoint(Rand + x, _Y + 9));
            _Y += Zeilenhoehe;
        }

        public void Abstand(int zeilen) => _Y += zeilen * Zeilenhoehe;

        public void Linie()
        {
            _Gfx.DrawLine(XPens.Black, Rand, _Y, Rand + Breite, _Y);
            _Y += 2;
        }

        public void Zeile(string[] zellen, List<Spalte> spalten, double faktor, bool fett)
        {
            double x = Rand;
            for (int i = 0; i < spalten.Count; i++)
            {
                double w = spalten[i].Breite * faktor;
                var feld = new XRect(x + 2, _Y, w - 4, Zeilenhoehe);
                _Gfx.DrawString(zellen[i], fett ? _Fett : _Normal, XBrushes.Black, feld,
                    spalten[i].Zahl ? XStringFormats.CenterRight : XStringFormats.CenterLeft);
                x += w;
            }
            _Y += Zeilenhoehe;
        }

        public void Ende()
        {
            _Gfx.DrawString($"Erstellt am {Datum(DateTime.Now)}", _Normal, XBrushes.Gray, new XPoint(Rand, _Page.Height.Point - Rand / 2));
            _Gfx.Dispose();
        }
    }
}
