/*
 * Represents a full order with the customer's address, a status and order lines, and converts it
 * to and from the OfosProto OFKomplettBestellung type. Each line goes through one shared
 * OFBestellZeileGUI converter. Total and StatusShort are computed on every read from Zeilen and
 * Status.Id. Neither conversion copies HausNummer, Referenz, Mitteilung or Waehrung, so after
 * ConvertToGUI they keep their defaults.
 */
using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Shared.BOS;

public class OFKomplettBestellungGUI
{
    public int Id { get; set; } = 0;
    public string KundeId { get; set; } = string.Empty;
    public string KundeName { get; set; } = string.Empty;
    public string KundeAnrede { get; set; } = string.Empty;
    public string Adresse1 { get; set; } = string.Empty;
    public string HausNummer { get; set; } = string.Empty;
    public string Adresse2 { get; set; } = string.Empty;
    public string KundeLand { get; set; } = string.Empty;
    public string KundePlz { get; set; } = string.Empty;
    public string KundeOrt { get; set; } = string.Empty;
    public DateTime Datum { get; set; } = new DateTime(1900, 01, 01);
    /// <summary>
    /// Each instance gets its own default status object with the id "B".
    /// </summary>
    public OFBestellStatus Status { get; set; } = new OFBestellStatus { Id = "B", Bezeichnung = "bestellt" };
    public string BemerkungIntern { get; set; } = string.Empty;
    public string Referenz { get; set; } = string.Empty;
    public string Mitteilung { get; set; } = string.Empty;
    public List<OFBestellZeileGUI> Zeilen { get; set; } = new List<OFBestellZeileGUI>();
    public string Waehrung { get; set; } = "CHF";
    /// <summary>
    /// A stored count that the conversions pass through; nothing here keeps it in step with
    /// Zeilen.Count.
    /// </summary>
    public int AnzahlZeilen { get; set; } = 0;
    /// <summary>
    /// Sums each line's stored Total on every read, and an empty Zeilen gives 0. Example: lines of
    /// 10.00 and 5.50 give 15.50.
    /// </summary>
    public decimal Total
    {
        get
        {
            decimal total = 0.0m;
            foreach (OFBestellZeileGUI zeile in this.Zeilen)
            {
                total += zeile.Total;
            }
            return total;
        }
    }
    /// <summary>
    /// Maps "B", "A", "G" and "F" to short labels; any other id, including an empty one, gives an
    /// empty string.
    /// </summary>
    public string StatusShort
    {
        get
        {
            string strStatus = string.Empty;
            switch (Status.Id)
            {
                case "B":
                    strStatus = "best.";
                    break;
                case "A":
                    strStatus = "i. B.";
                    break;
                case "G":
                    strStatus = "gel.";
                    break;
                case "F":
                    strStatus = "fakt.";
                    break;
            }
            return strStatus;
        }
    }
    public OFKomplettBestellungGUI ConvertToGUI(OFKomplettBestellung best)
    {
        OFKomplettBestellungGUI guiBest = new OFKomplettBestellungGUI
        {
            Id = best.Id,
            KundeId = best.KundeId,
            KundeName = best.KundeName,
            KundeAnrede = best.KundeAnrede,
            Adresse1 = best.Adresse1,
            Adresse2 = best.Adresse2,
            KundeLand = best.KundeLand,
            KundePlz = best.KundePlz,
            KundeOrt = best.KundeOrt,
            Datum = DateMgr.ConvertToDateTime(best.Datum),
            Status = best.Status,
            BemerkungIntern = best.BemerkungIntern,
            AnzahlZeilen = best.AnzahlZeilen
        };
        // One converter is enough because ConvertToGUI reads only its argument.
        OFBestellZeileGUI gZeile = new OFBestellZeileGUI();
        // Replaces the initializer's list with a fresh one, so the lines are appended to an empty
        // list in source order.
        guiBest.Zeilen = new List<OFBestellZeileGUI>();
        foreach (OFBestellZeile zeile in best.Zeilen)
        {
            guiBest.Zeilen.Add(gZeile.ConvertToGUI(zeile));
        }
        return guiBest;
    }
    public OFKomplettBestellung ConvertToProto(OFKomplettBestellungGUI best)
    {
        // Status is assigned as an object in both directions rather than rebuilt.
        OFKomplettBestellung protoBestellung = new OFKomplettBestellung
        {
            Id = best.Id,
            KundeId = best.KundeId,
            KundeName = best.KundeName,
            KundeAnrede = best.KundeAnrede,
            Adresse1 = best.Adresse1,
            Adresse2 = best.Adresse2,
            KundeLand = best.KundeLand,
            KundePlz = best.KundePlz,
            KundeOrt = best.KundeOrt,
            Datum = DateMgr.ConvertToTimestamp(best.Datum),
            Status = best.Status,
            BemerkungIntern = best.BemerkungIntern,
            AnzahlZeilen = best.AnzahlZeilen
        };
        OFBestellZeileGUI gZeile = new OFBestellZeileGUI();
        // Empties Zeilen before adding, so the result holds exactly the converted lines of best,
        // in their order.
        protoBestellung.Zeilen.Clear();
        foreach (OFBestellZeileGUI zeile in best.Zeilen)
        {
            protoBestellung.Zeilen.Add(gZeile.ConvertToProto(zeile));
        }
        return protoBestellung;
    }
}
