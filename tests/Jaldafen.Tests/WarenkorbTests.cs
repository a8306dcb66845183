using OfosProto;

namespace Jaldafen.Tests;

/// <summary>
/// The cart (jobs 5 and 7) and the rules it rests on.
/// </summary>
public class WarenkorbTests
{
    [Fact]
    public async Task AddBestellung_SpeichertDenWarenkorbAlsEineBestellungDesKunden()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "kunde", "kunde");
        var request = new AddBestellungRequest { Token = token };
        request.Bestellungen.Add(new OFBestellung { ArtikelId = "10001", Menge = 3, Preis = 11.875, Rabatt = 1.78, Total = 34.55, SteuerSatz = 2.6, Steuer = 0.88 });
        request.Bestellungen.Add(new OFBestellung { ArtikelId = "10002", Menge = 1, Preis = 7.98, Total = 8.20 });

        AddBestellungResponse antwort = await client.AddBestellungAsync(request);

        Assert.True(antwort.Success, antwort.Message);
        var bestellung = Assert.Single(server.Store.Bestellungen);
        Assert.Equal(("K1000", 2, "B"), (bestellung.KundeId, bestellung.UserId, bestellung.Status));
        Assert.Equal(new[] { "10001", "10002" }, bestellung.Zeilen.Select(z => z.ArtikelId));
        var zeile = bestellung.Zeilen[0];
        Assert.Equal((3.0, 11.875, 1.78, 0.88, 34.55, "R"), (zeile.Menge, zeile.Preis, zeile.Rabatt, zeile.Steuer, zeile.Total, zeile.SteuerId));
        Assert.Equal("Pfeffer schwarz, ganz", zeile.ArtikelBezeichnung);
    }

    [Fact]
    public async Task AddBestellung_WeistNichtKundenLeereWarenkoerbeUndUnbekannteArtikelAb()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string admin = await server.Anmelden(client, "admin", "admin");
        string kunde = await server.Anmelden(client, "kunde", "kunde");
        var zeile = new OFBestellung { ArtikelId = "10001", Menge = 1, Preis = 12.5, Total = 12.5 };

        var nichtKunde = new AddBestellungRequest { Token = admin, Bestellungen = { zeile } };
        var leer = new AddBestellungRequest { Token = kunde };
        var unbekannt = new AddBestellungRequest { Token = kunde, Bestellungen = { zeile, new OFBestellung { ArtikelId = "99999", Menge = 1 } } };
        var fremd = new AddBestellungRequest { Token = "falsch", Bestellungen = { zeile } };

        Assert.Equal("Nur Kunden können bestellen.", (await client.AddBestellungAsync(nichtKunde)).Message);
        Assert.Equal("Der Warenkorb ist leer.", (await client.AddBestellungAsync(leer)).Message);
        Assert.Equal("Artikel 99999 ist unbekannt.", (await client.AddBestellungAsync(unbekannt)).Message);
        Assert.Equal("Zugriff verweigert!", (await client.AddBestellungAsync(fremd)).Message);
        Assert.Empty(server.Store.Bestellungen);
    }
}
