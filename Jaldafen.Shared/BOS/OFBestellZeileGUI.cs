/*
 * Models one order line with decimal amounts and maps it to and from the OfosProto OFBestellZeile
 * type, converting each number between double and decimal with Convert. OFKomplettBestellungGUI
 * uses it for every element of its Zeilen list.
 */
using OfosProto;

namespace Jaldafen.Shared.BOS;

public class OFBestellZeileGUI
{
    public int Id { get; set; } = 0;
    public string ArtikelId { get; set; } = string.Empty;
    public string ArtikelBezeichnung { get; set; } = string.Empty;
    public decimal Menge { get; set; } = 0.0m;
    public decimal Preis { get; set; } = 0.0m;
    public string SteuerId { get; set; } = string.Empty;
    public decimal SteuerSatz { get; set; } = 0.0m;
    /// <summary>
    /// A stored amount; nothing in this class computes it from SteuerSatz.
    /// </summary>
    public decimal Steuer { get; set; } = 0.0m;
    public decimal Rabatt { get; set; } = 0.0m;
    /// <summary>
    /// Also stored independently; the order total in OFKomplettBestellungGUI sums this field, not
    /// Brutto.
    /// </summary>
    public decimal Total { get; set; } = 0.0m;
    /// <summary>
    /// Example: Menge 3, Preis 12.50 and Rabatt 2.50 give a Netto of 35.00; with Steuer 2.70,
    /// Brutto is 37.70. ConvertToProto sends neither value.
    /// </summary>
    public decimal Netto => (Menge * Preis) - Rabatt;

    public decimal Brutto => Netto + Steuer;

    public OFBestellZeileGUI ConvertToGUI(OFBestellZeile ze)
    {
        return new OFBestellZeileGUI
        {
            Id = ze.Id,
            ArtikelId = ze.ArtikelId,
            ArtikelBezeichnung = ze.ArtikelBezeichnung,
            Menge = Convert.ToDecimal(ze.Menge),
            Preis = Convert.ToDecimal(ze.Preis),
            SteuerId = ze.SteuerId,
            SteuerSatz = Convert.ToDecimal(ze.SteuerSatz),
            Steuer = Convert.ToDecimal(ze.Steuer),
            Rabatt = Convert.ToDecimal(ze.Rabatt),
            Total = Convert.ToDecimal(ze.Total)
        };
    }
    public OFBestellZeile ConvertToProto(OFBestellZeileGUI ze)
    {
        return new OFBestellZeile
        {
            Id = ze.Id,
            ArtikelId = ze.ArtikelId,
            ArtikelBezeichnung = ze.ArtikelBezeichnung,
            Menge = Convert.ToDouble(ze.Menge),
            Preis = Convert.ToDouble(ze.Preis),
            SteuerId = ze.SteuerId,
            SteuerSatz = Convert.ToDouble(ze.SteuerSatz),
            Steuer = Convert.ToDouble(ze.Steuer),
            Rabatt = Convert.ToDouble(ze.Rabatt),
            Total = Convert.ToDouble(ze.Total)
        };
    }
}
