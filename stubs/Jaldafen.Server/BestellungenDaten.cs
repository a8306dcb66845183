// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area orders: the stored order as the contract's OFKomplettBestellung and its status rules.
using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Server;

public partial class Bestellung
{
    /// <summary>The status ids and texts, as the client's AppData.BestellStati.</summary>
    public static readonly IReadOnlyDictionary<string, string> Stati = new Dictionary<string, string>
    {
        ["B"] = "bestellt",
        ["A"] = "in Bearbeitung",
        ["G"] = "geliefert",
        ["F"] = "fakturiert"
    };

    /// <summary>Invoiced: posted to finance by the invoicing run.</summary>
    public bool IstFakturiert => Status == "F";

    /// <summary>The sum of the stored line totals (incl. tax), as the client's Total column.</summary>
    public double Total => Math.Round(Zeilen.Sum(z => z.Total), 2);

    /// <summary>The order with the address of its customer (kunde; null: none found).</summary>
    public OFKomplettBestellung ToProto(Benutzer? kunde)
    {
        var b = new OFKomplettBestellung
        {
            Id = Id,
            KundeId = KundeId,
            KundeName = kunde?.Kundenname ?? string.Empty,
            KundeAnrede = kunde?.Anrede ?? string.Empty,
            Adresse1 = kunde?.Adresse1 ?? string.Empty,
            Adresse2 = kunde?.Adresse2 ?? string.Empty,
            KundeLand = kunde?.Land ?? string.Empty,
            KundePlz = kunde?.Plz ?? string.Empty,
            KundeOrt = kunde?.Ort ?? string.Empty,
            Datum = DateMgr.ConvertToTimestamp(Datum),
            Status = new OFBestellStatus { Id = Status, Bezeichnung = Stati.GetValueOrDefault(Status, Status) },
            BemerkungIntern = BemerkungIntern,
            AnzahlZeilen = Zeilen.Count
        };
        foreach (BestellZeile z in Zeilen)
        {
            b.Zeilen.Add(new OFBestellZeile
            {
                Id = z.Id,
                ArtikelId = z.ArtikelId,
                ArtikelBezeichnung = z.ArtikelBezeichnung,
                Menge = z.Menge,
                Preis = z.Preis,
                Rabatt = z.Rabatt,
                Total = z.Total,
                SteuerId = z.SteuerId,
                SteuerSatz = z.SteuerSatz,
                Steuer = z.Steuer
            });
        }
        return b;
    }
}
