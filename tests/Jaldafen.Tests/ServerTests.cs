/*
 * Each test starts its own JaldafenServer, gets a gRPC client for it and, where a call needs one,
 * a token from a login. It then checks the server's replies directly, without any page: which
 * articles and prices a customer reads, and that a call with an unknown token fails.
 */
using OfosProto;

namespace Jaldafen.Tests;

/// <summary>
/// Rules of the backend stand-in that the shop's jobs rest on.
/// </summary>
public class ServerTests
{
    [Fact]
    public async Task ReadArtikel_KundeSiehtNurSeineGruppenUndDenHeutigenPreis()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "kunde", "kunde");

        ReadArtikelResponse eigene = await client.ReadArtikelAsync(new ReadArtikelRequest { Token = token, ArtikelkatId = "01" });
        // Group 03 lies outside the customer's groups, so its reply must carry no articles.
        ReadArtikelResponse fremde = await client.ReadArtikelAsync(new ReadArtikelRequest { Token = token, ArtikelkatId = "03" });

        Assert.True(eigene.Success, eigene.Message);
        // 01 0101 10001 had 11.90 until 2023; the price valid today is 12.50. The inactive 01 0102 10009 is left out.
        Assert.Equal(12.50, eigene.Artikel.Single(a => a.ArtikelId == "01 0101 10001").PreisVKA);
        Assert.DoesNotContain(eigene.Artikel, a => a.ArtikelId == "01 0102 10009");
        Assert.Empty(fremde.Artikel);
    }

    [Fact]
    public async Task Aufrufe_OhneGueltigesTokenWerdenAbgewiesen()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();

        // No login issued "falsch", so the reply must report failure in Success instead of the
        // call throwing.
        ReadCachedDataResponse antwort = await client.ReadCachedDataAsync(new ReadCachedDataRequest { Token = "falsch" });

        Assert.False(antwort.Success);
    }
}
