using AngleSharp.Dom;
using Bunit;
using static Jaldafen.Tests.Seiten;
using Bunit.Rendering;
using Google.Protobuf;
using Jaldafen.Client.Pages;
using Jaldafen.Client.Pages.Components;
using Jaldafen.Client.Services;
using Jaldafen.Shared.Helper;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using OfosProto;
using Tewr.Blazor.FileReader;

namespace Jaldafen.Tests;

/// <summary>
/// The master-data tiles, articles, translations, prices, picture and fact sheet upload and
/// download through the pages, and the rules of the backend stand-in they rest on.
/// </summary>
public class ArtikelTests
{
    /// <summary>
    /// A bUnit context after admin's login: AppData holds the token and the caches the landing
    /// page loads (set here from the same calls, so no landing page renders in the background).
    /// </summary>
    private static BunitContext AlsAdmin(JaldafenServer server)
    {
        var client = server.GrpcClient();
        string token = server.Anmelden(client, "admin", "admin").Result;
        var frueh = client.ReadEarlyCachedDataAsync(new ReadCachedDataRequest()).ResponseAsync.Result;
        var cache = client.ReadCachedDataAsync(new ReadCachedDataRequest { Token = token }).ResponseAsync.Result;
        var ctx = server.Kontext();
        var appData = ctx.Services.GetRequiredService<AppData>();
        (appData.C7Token, appData.Angemeldet, appData.UserAdministrator) = (token, true, true);
        (appData.Sprachen, appData.ArtikelSubgruppen) = (frueh.Sprachen.ToList(), frueh.ArtikelSubgruppen.ToList());
        (appData.Artikelgruppen, appData.SteuerCodes, appData.Kundengruppen) = (cache.ArtikelGruppen.ToList(), cache.SteuerSimpleCodes.ToList(), cache.KundenGruppen.ToList());
        return ctx;
    }

    /// <summary>
    /// Waits until the element is there, then finds it again and acts on it in one go on the
    /// renderer: the pages load and re-render from async void handlers, so an element found
    /// earlier may be gone or carry a stale handler.
    /// </summary>
    private static void Tu<T>(IRenderedComponent<T> seite, Func<IElement> finde, Action<IElement> tun) where T : IComponent
        => ShopTests.Tun(seite, finde, tun).GetAwaiter().GetResult();

    private static void Klick<T>(IRenderedComponent<T> seite, string selektor) where T : IComponent => Tu(seite, () => seite.Find(selektor), e => e.Click());

    /// <summary>The input or select of the form item with the caption.</summary>
    private static IElement Feld<T>(IRenderedComponent<T> seite, string caption) where T : IComponent =>
        seite.FindAll(".dxbl-fl-item").Last(i => i.QuerySelector("label")?.TextContent == caption).QuerySelector("input, select, textarea")
            ?? throw new InvalidOperationException($"No field '{caption}'.");

    private static void Setze<T>(IRenderedComponent<T> seite, string caption, string wert) where T : IComponent =>
        Tu(seite, () => Feld(seite, caption),
            feld => feld.Change(feld.TagName == "SELECT" ? feld.QuerySelectorAll("option").First(o => o.TextContent == wert).GetAttribute("value") : wert));

    private static void Knopf<T>(IRenderedComponent<T> seite, string text, string? zeile = null) where T : IComponent =>
        Tu(seite, () => (zeile == null ? seite.Find("table") : seite.FindAll("tr.dxbl-grid-data-row").First(r => r.TextContent.Contains(zeile)))
            .QuerySelectorAll("button").First(b => b.TextContent.Trim() == text), b => b.Click());

    /// <summary>Saves the grid's edit form and waits until the page's handler is through and the form closed.</summary>
    private static void Speichern<T>(IRenderedComponent<T> seite) where T : IComponent
    {
        Klick(seite, ".dxbl-grid-save-btn");
        seite.WaitForAssertion(() => Assert.Empty(seite.FindAll(".dxbl-grid-edit-form")));
        Ruhe(seite);
    }

    /// <summary>Waits until the page's async work (async void handlers) has rendered its last.</summary>
    private static void Ruhe<T>(IRenderedComponent<T> seite) where T : IComponent
    {
        for (string vorher = ""; vorher != seite.Markup; Thread.Sleep(150)) vorher = seite.Markup;
    }

    /// <summary>The page with its grid rows loaded.</summary>
    private static IRenderedComponent<ContainerFragment> Seite<T>(BunitContext ctx) where T : IComponent
    {
        var seite = ImDiv<T>(ctx);
        seite.WaitForAssertion(() => Assert.Contains("dxbl-grid-data-row", seite.Markup));
        Ruhe(seite);
        return seite;
    }

    /// <summary>The file the user chooses next in a FileReaderCommon (the file reader's JS calls answered).</summary>
    private static void DateiWaehlen(BunitContext ctx, string name, string typ, byte[] inhalt)
    {
        Type infoTyp = typeof(IFileReaderService).Assembly.GetType("Tewr.Blazor.FileReader.BrowserFileInfo")!;
        object info = Activator.CreateInstance(infoTyp)!;
        infoTyp.GetProperty("Name")!.SetValue(info, name);
        infoTyp.GetProperty("Size")!.SetValue(info, (long)inhalt.Length);
        infoTyp.GetProperty("Type")!.SetValue(info, typ);
        Array infos = Array.CreateInstance(infoTyp, 1);
        infos.SetValue(info, 0);
        object handler = typeof(BunitJSInteropSetupExtensions).GetMethods()
            .Single(m => m.Name == "Setup" && m.GetParameters().Select(x => x.ParameterType).SequenceEqual(new[] { typeof(BunitJSInterop), typeof(string), typeof(InvocationMatcher) }))
            .MakeGenericMethod(infos.GetType()).Invoke(null, new object[] { ctx.JSInterop, "tewrFileReader.files", (InvocationMatcher)(_ => true) })!;
        handler.GetType().GetMethod("SetResult")!.Invoke(handler, new object[] { infos });
        ctx.JSInterop.Setup<byte[]>("tewrFileReader.read", _ => true).SetResult(inhalt);
    }

    [Fact]
    public void Stammdaten_KachelnFuehrenZuIhrenSeiten()
    {
        using var server = new JaldafenServer();
        using var ctx = server.Kontext();

        var seite = ImDiv<Stammdaten>(ctx);

        seite.WaitForAssertion(() => Assert.Equal(
            new[] { "/Einstellungen", "/EmailSettings", "/ArtikelGruppen", "/ArtikelSubGruppen", "/ArtikelStamm", "/BenutzerStamm", "/Bestellungen", "/ReportViewer", "/AnmeldungTakeOver" },
            seite.FindAll("a.orientbutton").Select(a => a.GetAttribute("href"))));
        Assert.Equal("Artikel", seite.FindAll("a.orientbutton")[4].TextContent);
        Assert.Equal("/ArtikelStamm", ((RouteAttribute)Attribute.GetCustomAttribute(typeof(ArtikelStamm), typeof(RouteAttribute))!).Template);
    }

    [Fact]
    public void ArtikelStamm_ListeAnlegenBearbeitenLoeschen()
    {
        using var server = new JaldafenServer();
        using var ctx = AlsAdmin(server);
        var seite = Seite<ArtikelStamm>(ctx);
        Assert.Contains("Pfeffer schwarz, ganz", seite.Markup);

        Knopf(seite, "Neu");
        Setze(seite, "Artikel-Id:", "01010200042");
        Setze(seite, "Bezeichnung:", "Zimtstangen");
        Setze(seite, "Status:", "aktiv");
        Setze(seite, "Steuercode:", "reduzierter Satz");
        Setze(seite, "Artikelgruppe:", "Gewürze");
        Setze(seite, "Artikelsubgruppe:", "Pfeffer");
        Speichern(seite);
        seite.WaitForAssertion(() => Assert.Contains(seite.FindAll("tr.dxbl-grid-data-row"), r => r.TextContent.Contains("01 0102 00042")));

        Knopf(seite, "Bearbeiten", "01 0102 00042");
        Setze(seite, "Bezeichnung:", "Zimtstangen Ceylon");
        Speichern(seite);
        seite.WaitForAssertion(() => Assert.Contains("Zimtstangen Ceylon", seite.Markup));

        Knopf(seite, "Löschen", "01 0102 00042");
        seite.WaitForAssertion(() => Assert.DoesNotContain("01 0102 00042", seite.Markup));
        Assert.DoesNotContain(server.Store.Artikel, a => a.Bezeichnung.StartsWith("Zimt"));
    }

    [Fact]
    public void ArtikelStamm_LeereIdWeistDieSeiteAb_LeereBezeichnungDerServerMitSeinerMeldung()
    {
        using var server = new JaldafenServer();
        using var ctx = AlsAdmin(server);
        var seite = Seite<ArtikelStamm>(ctx);
        int anzahl = server.Store.Artikel.Count;

        Knopf(seite, "Neu");
        Klick(seite, ".dxbl-grid-save-btn");
        seite.WaitForAssertion(() => Assert.Contains("Id muss 2 Zeichen lang sein.", seite.Markup));
        Setze(seite, "Artikel-Id:", "01010200043");
        Setze(seite, "Status:", "aktiv");
        Setze(seite, "Steuercode:", "Normalsatz");
        Setze(seite, "Artikelgruppe:", "Gewürze");
        Klick(seite, ".dxbl-grid-save-btn");

        seite.WaitForAssertion(() => Assert.Contains("Die Bezeichnung darf nicht leer sein.", seite.Markup));
        Assert.Single(seite.FindAll(".dxbl-grid-edit-form"));
        Assert.Equal(anzahl, server.Store.Artikel.Count);
    }

    [Fact]
    public void ArtikelTranslation_UebersetzungAnlegenUndLoeschen()
    {
        using var server = new JaldafenServer();
        using var ctx = AlsAdmin(server);
        var nav = ctx.Services.GetRequiredService<NavigationManager>();
        Knopf(Seite<ArtikelStamm>(ctx), "Übersetzung", "01 0102 10003");
        Assert.EndsWith("/ArtikelTranslation", nav.Uri);

        var seite = ImDiv<ArtikelTranslation>(ctx);
        Knopf(seite, "Neu");
        Setze(seite, "Sprachcode:", "Français");
        Setze(seite, "Bezeichnung:", "Paprika doux");
        Klick(seite, ".dxbl-grid-save-btn");

        seite.WaitForAssertion(() => Assert.EndsWith("/ArtikelStamm", nav.Uri));
        Jaldafen.Server.Artikel artikel = server.Store.Artikel.Single(a => a.ArtikelId == "01 0102 10003");
        Assert.Equal("Paprika doux", artikel.UebersetzungIn("fr-CH")?.Bezeichnung);
        Knopf(Seite<ArtikelStamm>(ctx), "Übersetzung", "01 0102 10003");
        var liste = Seite<ArtikelTranslation>(ctx);
        Knopf(liste, "Löschen", "fr-CH");
        liste.WaitForAssertion(() => Assert.Empty(artikel.Uebersetzungen));
    }

    [Fact]
    public void ArtikelPreis_NeuerPreisFuerGruppeA_RueckwirkendWirdAbgewiesen()
    {
        using var server = new JaldafenServer();
        using var ctx = AlsAdmin(server);
        Knopf(Seite<ArtikelStamm>(ctx), "Preis", "01 0101 10002");
        var seite = Seite<ArtikelPreis>(ctx);

        Knopf(seite, "Neu");
        Setze(seite, "Kundengruppe:", "Grosshandel");
        Setze(seite, "Gültig von:", "01.01.2020");
        Setze(seite, "Preis:", "9");
        Klick(seite, ".dxbl-grid-save-btn");
        seite.WaitForAssertion(() => Assert.Contains("Gültig-Datum darf nicht rückwirkend sein.", seite.Markup));
        DateTime morgen = DateTime.Today.AddDays(1);
        Setze(seite, "Gültig von:", morgen.ToString("dd.MM.yyyy"));
        Speichern(seite);

        seite.WaitForAssertion(() => Assert.Equal(4, seite.FindAll("tr.dxbl-grid-data-row").Count));
        Jaldafen.Server.Artikel artikel = server.Store.Artikel.Single(a => a.ArtikelId == "01 0101 10002");
        Assert.Equal((8.40, 9.0), (artikel.PreisPer("A", DateTime.Today), artikel.PreisPer("A", morgen)));

        // a price deleted meanwhile elsewhere: the refusal shows and the page is not left blocked
        artikel.Preise.Clear();
        Knopf(seite, "Löschen");
        seite.WaitForAssertion(() => Assert.Contains("Den Preis gibt es nicht mehr.", seite.Markup));
        seite.WaitForAssertion(() => Assert.False(seite.FindComponent<ArtikelPreis>().Instance.ShowLoadingPanel));
    }

    [Fact]
    public void ArtikelStamm_BildUndFactsheetHochladen()
    {
        using var server = new JaldafenServer();
        using var ctx = AlsAdmin(server);
        var seite = Seite<ArtikelStamm>(ctx);
        Jaldafen.Server.Artikel artikel = server.Store.Artikel.Single(a => a.ArtikelId == "01 0102 10004");
        void Hochladen(string knopf, string name, string typ, byte[] inhalt)
        {
            DateiWaehlen(ctx, name, typ, inhalt);
            Knopf(seite, knopf, "01 0102 10004");
            Tu(seite, () => seite.Find(".dxbl-popup input[type=file]"), e => e.Change(""));
            seite.WaitForAssertion(() => Assert.Contains(name, seite.Find(".dxbl-popup").TextContent));
            Tu(seite, () => seite.FindAll(".dxbl-popup button").First(b => b.TextContent.Trim() == "Upload"), b => b.Click());
            seite.WaitForAssertion(() => Assert.Empty(seite.FindAll(".dxbl-popup")));
            Ruhe(seite);
        }

        Hochladen("Bild", "chili.png", "image/png", new byte[] { 137, 80, 78, 71 });
        Hochladen("Facts", "chili.pdf", "application/pdf", "%PDF-1.4 Chili"u8.ToArray());

        Assert.Equal((4, "%PDF-1.4 Chili"), (artikel.Bild.Length, System.Text.Encoding.ASCII.GetString(artikel.Factsheet)));
        // The list is read again after the picture only (the page says so), so one flag shows.
        seite.WaitForAssertion(() => Assert.Single(seite.FindAll("tr.dxbl-grid-data-row").First(r => r.TextContent.Contains("01 0102 10004")).QuerySelectorAll("input[type=checkbox][checked]")));
    }

    [Fact]
    public async Task ArtikelComp_BesucherLaedtDasFactsheetHerunter_OhneFactsheetEineMeldung()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        byte[] pdf = "%PDF-1.4 Pfeffer"u8.ToArray();
        await client.WriteArtikelFactsheetAsync(new() { Token = await server.Anmelden(client, "admin", "admin"), ArtikelId = "01 0101 10001", Factsheet = Datei("p.pdf", "application/pdf", pdf) });
        using var ctx = server.Kontext();

        var mit = ImDiv<ArtikelComp>(ctx, "Artikel", new OFArtikel { ArtikelId = "01 0101 10001" });
        Tu(mit, () => mit.FindAll("button").First(b => b.TextContent.Trim() == "Details"), b => b.Click());
        var ohne = ImDiv<ArtikelComp>(ctx, "Artikel", new OFArtikel { ArtikelId = "01 0101 10002" });
        Tu(ohne, () => ohne.FindAll("button").First(b => b.TextContent.Trim() == "Details"), b => b.Click());

        mit.WaitForAssertion(() => Assert.Single(ctx.JSInterop.Invocations["downloadFromByteArray"]));
        object daten = ctx.JSInterop.Invocations["downloadFromByteArray"][0].Arguments[0]!;
        Assert.Equal(Convert.ToBase64String(pdf), daten.GetType().GetProperty("ByteArray")!.GetValue(daten));
        Assert.Equal("temp.01 0101 10001.pdf", daten.GetType().GetProperty("FileName")!.GetValue(daten));
        ohne.WaitForAssertion(() => Assert.Contains("Kein Factsheet verfügbar.", ohne.Markup));
    }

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

        WriteArtikelStammResponse doppelt = await client.WriteArtikelStammAsync(new() { Token = admin, Artikel = Neu("01 0101 10001") });
        WriteArtikelStammResponse leer = await client.WriteArtikelStammAsync(new() { Token = admin, Artikel = Neu("01 0102 00043", " ") });
        OFArtikelStammItem fremd = Neu("01 0102 00044");
        fremd.ArtikelSubkatId = "0201";
        OFArtikelStammItem geaendert = (await client.ReadArtikelStammAsync(new() { Token = admin })).Artikel.Single(a => a.ArtikelId == "01 0101 10001");
        geaendert.Bezeichnung = "Pfeffer schwarz, Tellicherry";

        Assert.Equal((false, "Die Artikel-Id 01 0101 10001 ist bereits vergeben."), (doppelt.Success, doppelt.Message));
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

        WritePreisResponse gruppe = await client.WritePreisAsync(new() { Token = admin, ArtikelId = "01 0101 10002", ArtikelPreis = Preis("X", 0, DateTime.Today, null) });
        WritePreisResponse verkehrt = await client.WritePreisAsync(new() { Token = admin, ArtikelId = "01 0101 10002", ArtikelPreis = Preis("A", 0, DateTime.Today, DateTime.Today.AddDays(-1)) });
        WritePreisResponse aendern = await client.WritePreisAsync(new() { Token = admin, ArtikelId = "01 0101 10002", ArtikelPreis = Preis("A", 5, new DateTime(2020, 1, 1), null) });

        Assert.Equal("Unbekannte Kundengruppe 'X'.", gruppe.Message);
        Assert.Equal("Gültig bis liegt vor Gültig von.", verkehrt.Message);
        Assert.True(aendern.Success);
        ReadArtikelPreisResponse preise = await client.ReadArtikelPreiseAsync(new() { Token = admin, ArtikelId = "01 0101 10002" });
        Assert.Equal((3, 9.9), (preise.ArtikelPreise.Count, preise.ArtikelPreise.Single(p => p.RowId == 5).Preis));
        Assert.True((await client.DeletePreisAsync(new() { Token = admin, ArtikelId = "01 0101 10002", ArtikelPreis = new() { RowId = 5 } })).Success);
        Assert.Equal(0.0, server.Store.Artikel.Single(a => a.ArtikelId == "01 0101 10002").PreisPer("A", DateTime.Today));
    }

    [Fact]
    public async Task Factsheet_NurPdf_BesucherLesenDasAktiveArtikels_UebersetzungJeSpracheEinmal()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string admin = await server.Anmelden(client, "admin", "admin");
        byte[] pdf = "%PDF-1.4 Fact"u8.ToArray();

        WriteArtikelFactsheetResponse keinPdf = await client.WriteArtikelFactsheetAsync(new() { Token = admin, ArtikelId = "01 0102 10003", Factsheet = Datei("f.txt", "text/plain", "Hallo"u8.ToArray()) });
        await client.WriteArtikelFactsheetAsync(new() { Token = admin, ArtikelId = "01 0102 10003", Factsheet = Datei("f.pdf", "application/pdf", pdf) });
        await client.WriteArtikelFactsheetAsync(new() { Token = admin, ArtikelId = "01 0102 10009", Factsheet = Datei("f.pdf", "application/pdf", pdf) });
        await client.WriteArtikeTranslationAsync(new() { Token = admin, ArtikelId = "01 0102 10003", ArtikelTranslation = new() { SprachCode = "it-CH", Bezeichnung = "Paprika dolce" } });
        WriteArtikeTranslationResponse zweite = await client.WriteArtikeTranslationAsync(new() { Token = admin, ArtikelId = "01 0102 10003", ArtikelTranslation = new() { SprachCode = "it-CH", Bezeichnung = "Paprika" } });

        Assert.Equal("f.txt ist kein PDF.", keinPdf.Message);
        Assert.Equal(pdf, (await client.ReadFactsheetAsync(new() { ArtikelId = "01 0102 10003" })).Buffer.ToByteArray());
        Assert.False((await client.ReadFactsheetAsync(new() { ArtikelId = "01 0102 10009" })).Success);
        Assert.Equal("Für die Sprache it-CH gibt es schon eine Übersetzung.", zweite.Message);
        Assert.False((await client.ReadArtikelStammAsync(new() { Token = await server.Anmelden(client, "kunde", "kunde") })).Success);
    }
}
