// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// The stored orders: one order of a customer with its lines, its status (B bestellt, A in
// Bearbeitung, G geliefert, F fakturiert) and, once invoiced, the invoice PDF.
namespace Jaldafen.Server;

public partial class Bestellung
{
    public int Id { get; set; }
    public string KundeId { get; set; } = string.Empty;
    public int UserId { get; set; }
    public DateTime Datum { get; set; }
    public string Status { get; set; } = "B";
    public string BemerkungIntern { get; set; } = string.Empty;
    public List<BestellZeile> Zeilen { get; set; } = new();
    /// <summary>The invoice kept when the order was posted to finance.</summary>
    public byte[]? RechnungPdf { get; set; }
}

public partial class BestellZeile
{
    public int Id { get; set; }
    public string ArtikelId { get; set; } = string.Empty;
    public string ArtikelBezeichnung { get; set; } = string.Empty;
    public double Menge { get; set; }
    public double Preis { get; set; }
    public double Rabatt { get; set; }
    public double Total { get; set; }
    public string SteuerId { get; set; } = string.Empty;
    public double SteuerSatz { get; set; }
    public double Steuer { get; set; }
}

public partial class Store
{
    public List<Bestellung> Bestellungen { get; set; } = new();

    /// <summary>The next free order id (call it inside the lock).</summary>
    public int NaechsteBestellId() => Bestellungen.Count == 0 ? 1 : Bestellungen.Max(b => b.Id) + 1;
}
