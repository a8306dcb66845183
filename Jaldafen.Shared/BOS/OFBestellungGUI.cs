/*
 * Models a single-article order for data-annotation validation and converts it to and from the
 * OfosProto OFBestellung type. Decimals become doubles, and DateMgr turns DateTime into timestamps
 * and back. Netto is computed from Menge, Preis and Rabatt, while Total and Steuer are stored
 * values that both conversions carry through.
 */
using Jaldafen.Shared.Helper;
using OfosProto;
using System.ComponentModel.DataAnnotations;

namespace Jaldafen.Shared.BOS;

public class OFBestellungGUI
{
    public int Id { get; set; } = 0;
    /// <summary>
    /// RequiredAttribute rejects empty strings by default, so a new instance fails validation here
    /// and on ArtikelId until both fields are filled in.
    /// </summary>
    [Required(ErrorMessage = "Kunde muss angegeben werden.")]
    public string KundeId { get; set; } = string.Empty;
    [Required(ErrorMessage = "Artikel muss angegeben werden.")]
    public string ArtikelId { get; set; } = string.Empty;
    public string ArtikelBezeichnung { get; set; } = string.Empty;
    [Required(ErrorMessage = "Datum muss angegeben werden.")]
    public DateTime Datum { get; set; } = new DateTime(1900, 01, 01);
    public decimal Menge { get; set; } = 0.0m;
    public decimal Preis { get; set; } = 0.0m;
    public decimal Rabatt { get; set; } = 0.0m;
    /// <summary>
    /// Example: Menge 4, Preis 5.00 and Rabatt 1.00 give a Netto of 19.00; neither conversion
    /// includes it.
    /// </summary>
    public decimal Netto => (Menge * Preis) - Rabatt;
    public decimal Total { get; set; } = 0.0m;
    public decimal SteuerSatz { get; set; } = 0.00m;
    public decimal Steuer { get; set; } = 0.00m;
    /// <summary>
    /// Returns the stored Total, whereas OFBestellZeileGUI derives Brutto as Netto plus Steuer.
    /// </summary>
    public decimal Brutto => Total;
    /// <summary>
    /// "B" is the id that OFKomplettBestellungGUI.StatusShort shows as "best.".
    /// </summary>
    public string Status { get; set; } = "B";
    public int UserId { get; set; } = 0;

    public OFBestellungGUI ConvertToGUI(OFBestellung best)
    {
        return new OFBestellungGUI
        {
            Id = best.Id,
            KundeId = best.KundeId,
            ArtikelId = best.ArtikelId,
            ArtikelBezeichnung = best.ArtikelBezeichnung,
            Datum = DateMgr.ConvertToDateTime(best.Datum),
            Menge = Convert.ToDecimal(best.Menge),
            Preis = Convert.ToDecimal(best.Preis),
            Rabatt = Convert.ToDecimal(best.Rabatt),
            Total = Convert.ToDecimal(best.Total),
            SteuerSatz = Convert.ToDecimal(best.SteuerSatz),
            Steuer = Convert.ToDecimal(best.Steuer),
            Status = best.Status,
            UserId = best.UserId
        };
    }
    public OFBestellung ConvertToProto(OFBestellungGUI best)
    {
        return new OFBestellung
        {
            Id = best.Id,
            KundeId = best.KundeId,
            ArtikelId = best.ArtikelId,
            ArtikelBezeichnung = best.ArtikelBezeichnung,
            Datum = DateMgr.ConvertToTimestamp(best.Datum),
            Menge = Convert.ToDouble(best.Menge),
            Preis = Convert.ToDouble(best.Preis),
            Rabatt = Convert.ToDouble(best.Rabatt),
            Total = Convert.ToDouble(best.Total),
            SteuerSatz = Convert.ToDouble(best.SteuerSatz),
            Steuer = Convert.ToDouble(best.Steuer),
            Status = best.Status,
            UserId = best.UserId
        };
    }
}
