using Google.Protobuf;
using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Tests;

/// <summary>Rules of the backend stand-in that the article jobs (9 to 13, 6) rest on.</summary>
public class ArtikelTests
{
    private static OFArtikelStammItem Neu(string id, string bezeichnung = "Zimtstangen") => new()
    {
        ArtikelId = id, Bezeichnung = bezeichnung, Status = "A", SteuerId = "R", ArtikelgruppeId = "01", ArtikelSubkatId = "0102"
    };

    private static FileTransfer Datei(string name, string typ, byte[] inhalt) => new() { Filename = name, Filetype = typ, Inhalt = ByteString.CopyFrom(inhalt) };

    [Fact]
    public async Task GeschriebenerArtikel_ErscheintSofortImShopUndVerschwindetMitDemLoeschen()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string admin = await server.Anmelden(client, "admin", "admin");
        string kunde = await server.Anmelden(client, "kunde", "kunde");

        Assert.True((await client.WriteArtikelStammAsync(new() { Token = admin, Artikel = Neu("01 0102 00042") })).Success);
        Assert.True((await client.WriteArtikeTranslationAsync(new() { Token = admin, ArtikelId = "01 0102 00042", ArtikelTranslation = new() { SprachCode = "fr-CH", Bezeichnung = "Cannelle" } })).Success);
        Assert.True((await client.WritePreisAsync(new() { Token = admin, ArtikelId = "01 0102 00042", ArtikelPreis = new() { KdgrpId = "A", Preis = 7.25, GueltigVon = DateMgr.ConvertToTimestamp(DateTime.Today) } })).Success);
        Assert.True((await client.WriteArtikelBildAsync(new() { Token = admin, ArtikelId = "01 0102 00042", Bild = Datei("z.png", "image/png", new byte[] { 1, 2, 3 }) })).Success);

        OFArtikel imShop = (await client.ReadArtikelAsync(new() { Token = kunde, SprachCode = "fr-CH", ArtikelkatId = "01" })).Artikel.Single(a => a.ArtikelId == "01 0102 00042");
        Assert.Equal(("Cannelle", 7.25, 3), (imShop.Bezeichnung, imShop.PreisVKA, imShop.Bild.Length));
        OFArtikelStammItem stamm = (await client.ReadArtikelStammAsync(new() { Token = admin })).Artikel.Single(a => a.ArtikelId == "01 0102 00042");
        Assert.Equal(("Gewürze", "Paprika und Chili", true, false, 2.6), (stamm.ArtikelgruppeBez, stamm.ArtikelSubkatBez, stamm.HasBild, stamm.HasFactsheet, stamm.ArtikelSteuern.Single().SteuerSatz));

        Assert.True((await client.DeleteArtikelStammAsync(new() { Token = admin, ArtikelId = "01 0102 00042" })).Success);
        Assert.DoesNotContain((await client.ReadArtikelAsync(new() { Token = kunde })).Artikel, a => a.ArtikelId == "01 0102 00042");
    }

    [Fact]
    public async Task WriteArtikelStamm_WeistVergebeneIdLeereBezeichnungUndFremdeSubgruppeAb_AenderungBehaeltPreise()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string admin = await server.Anmelden(client, "admin", "admin");

        WriteArtikelStammResponse doppelt = await client.WriteArtikelStammAsync(new() { Token = admin, Artikel = Neu("10001") });
        WriteArtikelStammResponse leer = await client.WriteArtikelStammAsync(new() { Token = admin, Artikel = Neu("01 0102 00043", " ") });
        OFArtikelStammItem fremd = Neu("01 0102 00044");
        fremd.ArtikelSubkatId = "0201";
        OFArtikelStammItem geaendert = (await client.ReadArtikelStammAsync(new() { Token = admin })).Artikel.Single(a => a.ArtikelId == "10001");
        geaendert.Bezeichnung = "Pfeffer schwarz, Tellicherry";

        Assert.Equal((false, "Die Artikel-Id 10001 ist bereits vergeben."), (doppelt.Success, doppelt.Message));
        Assert.Equal((false, "Die Bezeichnung darf nicht leer sein."), (leer.Success, leer.Message));
        Assert.False((await client.WriteArtikelStammAsync(new() { Token = admin, Artikel = fremd })).Success);
        Assert.True((await client.WriteArtikelStammAsync(new() { Token = admin, Artikel = geaendert })).Success);
        Assert.Equal(("Pfeffer schwarz, Tellicherry", 4), (server.Store.Artikel[0].Bezeichnung, server.Store.Artikel[0].Preise.Count));
    }

    [Fact]
    public async Task WritePreis_PrueftGruppeUndGueltigkeit_UndAendertDieZeileDerRowId()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string admin = await server.Anmelden(client, "admin", "admin");
        OFArtikelPreis Preis(string gruppe, int rowId, DateTime von, DateTime? bis) => new() { KdgrpId = gruppe, RowId = rowId, Preis = 9.9, GueltigVon = DateMgr.ConvertToTimestamp(von), GueltigBis = DateMgr.ConvertToTimestamp(bis) };

        WritePreisResponse gruppe = await client.WritePreisAsync(new() { Token = admin, ArtikelId = "10002", ArtikelPreis = Preis("X", 0, DateTime.Today, null) });
        WritePreisResponse verkehrt = await client.WritePreisAsync(new() { Token = admin, ArtikelId = "10002", ArtikelPreis = Preis("A", 0, DateTime.Today, DateTime.Today.AddDays(-1)) });
        WritePreisResponse aendern = await client.WritePreisAsync(new() { Token = admin, ArtikelId = "10002", ArtikelPreis = Preis("A", 5, new DateTime(2020, 1, 1), null) });

        Assert.Equal("Unbekannte Kundengruppe 'X'.", gruppe.Message);
        Assert.Equal("Gültig bis liegt vor Gültig von.", verkehrt.Message);
        Assert.True(aendern.Success);
        ReadArtikelPreisResponse preise = await client.ReadArtikelPreiseAsync(new() { Token = admin, ArtikelId = "10002" });
        Assert.Equal((3, 9.9), (preise.ArtikelPreise.Count, preise.ArtikelPreise.Single(p => p.RowId == 5).Preis));
        Assert.True((await client.DeletePreisAsync(new() { Token = admin, ArtikelId = "10002", ArtikelPreis = new() { RowId = 5 } })).Success);
        Assert.Equal(0.0, server.Store.Artikel.Single(a => a.ArtikelId == "10002").PreisPer("A", DateTime.Today));
    }

    [Fact]
    public async Task Factsheet_NurPdf_BesucherLesenDasAktiveArtikels_UebersetzungJeSpracheEinmal()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string admin = await server.Anmelden(client, "admin", "admin");
        byte[] pdf = "%PDF-1.4 Fact"u8.ToArray();

        WriteArtikelFactsheetResponse keinPdf = await client.WriteArtikelFactsheetAsync(new() { Token = admin, ArtikelId = "10003", Factsheet = Datei("f.txt", "text/plain", "Hallo"u8.ToArray()) });
        await client.WriteArtikelFactsheetAsync(new() { Token = admin, ArtikelId = "10003", Factsheet = Datei("f.pdf", "application/pdf", pdf) });
        await client.WriteArtikelFactsheetAsync(new() { Token = admin, ArtikelId = "10009", Factsheet = Datei("f.pdf", "application/pdf", pdf) });
        await client.WriteArtikeTranslationAsync(new() { Token = admin, ArtikelId = "10003", ArtikelTranslation = new() { SprachCode = "it-CH", Bezeichnung = "Paprika dolce" } });
        WriteArtikeTranslationResponse zweite = await client.WriteArtikeTranslationAsync(new() { Token = admin, ArtikelId = "10003", ArtikelTranslation = new() { SprachCode = "it-CH", Bezeichnung = "Paprika" } });

        Assert.Equal("f.txt ist kein PDF.", keinPdf.Message);
        Assert.Equal(pdf, (await client.ReadFactsheetAsync(new() { ArtikelId = "10003" })).Buffer.ToByteArray());
        Assert.False((await client.ReadFactsheetAsync(new() { ArtikelId = "10009" })).Success);
        Assert.Equal("Für die Sprache it-CH gibt es schon eine Übersetzung.", zweite.Message);
        Assert.False((await client.ReadArtikelStammAsync(new() { Token = await server.Anmelden(client, "kunde", "kunde") })).Success);
    }
}
