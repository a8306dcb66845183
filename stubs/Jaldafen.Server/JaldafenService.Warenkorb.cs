// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area cart: AddBestellung.
using Grpc.Core;
using OfosProto;

namespace Jaldafen.Server;

public partial class JaldafenService
{
    /// <summary>
    /// Stores the sent cart as one order of the token's customer, status "B": each OFBestellung
    /// of the cart is one line, with quantity, price, discount, tax and total as sent (the tax code
    /// comes from the article). Refused for an unknown token, a user who is not a customer, an
    /// empty cart, an unknown article or a quantity not above 0; then nothing is stored.
    /// </summary>
    public override Task<AddBestellungResponse> AddBestellung(AddBestellungRequest request, ServerCallContext context)
    {
        Benutzer? b = UserFromToken(request.Token);
        if (b == null)
            return Task.FromResult(new AddBestellungResponse { Success = false, Message = ZugriffVerweigert });
        if (!b.Kunde || string.IsNullOrEmpty(b.KundeId))
            return Task.FromResult(new AddBestellungResponse { Success = false, Message = "Nur Kunden können bestellen." });
        if (request.Bestellungen.Count == 0)
            return Task.FromResult(new AddBestellungResponse { Success = false, Message = "Der Warenkorb ist leer." });

        lock (_Store.Sperre)
        {
            var bestellung = new Bestellung
            {
                KundeId = b.KundeId,
                UserId = b.UserId,
                Datum = DateTime.Now,
                Status = "B"
            };
            foreach (OFBestellung pos in request.Bestellungen)
            {
                Artikel? a = _Store.Artikel.FirstOrDefault(x => x.ArtikelId == pos.ArtikelId);
                if (a == null)
                    return Task.FromResult(new AddBestellungResponse { Success = false, Message = $"Artikel {pos.ArtikelId} ist unbekannt." });
                if (pos.Menge <= 0)
                    return Task.FromResult(new AddBestellungResponse { Success = false, Message = $"Die Menge von Artikel {pos.ArtikelId} muss grösser als 0 sein." });
                bestellung.Zeilen.Add(new BestellZeile
                {
                    Id = bestellung.Zeilen.Count + 1,
                    ArtikelId = a.ArtikelId,
                    ArtikelBezeichnung = string.IsNullOrEmpty(pos.ArtikelBezeichnung) ? a.Bezeichnung : pos.ArtikelBezeichnung,
                    Menge = pos.Menge,
                    Preis = pos.Preis,
                    Rabatt = pos.Rabatt,
                    Total = pos.Total,
                    SteuerId = a.SteuerId,
                    SteuerSatz = pos.SteuerSatz,
                    Steuer = pos.Steuer
                });
            }
            bestellung.Id = _Store.NaechsteBestellId();
            _Store.Bestellungen.Add(bestellung);
            _Logger.LogInformation("Bestellung {Id} von {KundeId}: {Zeilen}", bestellung.Id, bestellung.KundeId,
                string.Join("; ", bestellung.Zeilen.Select(z => $"{z.ArtikelId} Menge {z.Menge} Preis {z.Preis} Rabatt {z.Rabatt} Steuer {z.Steuer} Total {z.Total}")));
        }
        return Task.FromResult(new AddBestellungResponse { Success = true });
    }
}
