/*
 * Calls the gRPC service directly, without pages, and checks its server-side rules. A login
 * already taken is refused, a customer's token is refused for user and discount calls, and a
 * discount whose end lies before its start is refused. A take-over is refused when its mail cannot
 * be sent or its login exists, and the caller's own login cannot be deleted. Each test logs in
 * with a seeded account through server.Anmelden and then checks the response's Success or Message
 * and the state of server.Store.
 */
using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Tests;

/// <summary>
/// Rules of the backend stand-in for users, discounts and registrations.
/// </summary>
public class BenutzerServerTests
{
    [Fact]
    public async Task WriteUser_AendernAufVergebenesLogin_WirdAbgewiesen()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");

        // User 2 is to be renamed to "Admin", differing from the existing "admin" only in case.
        var antwort = await client.WriteUserAsync(new WriteUserRequest { Token = token, Benutzer = new OFUser { UserId = 2, Login = "Admin", Kunde = true } });

        Assert.False(antwort.Success);
        // Benutzer[1] is user 2; its login stays "kunde" after the refused write.
        Assert.Equal("kunde", server.Store.Benutzer[1].Login);
    }

    [Fact]
    public async Task Aufrufe_EinesKunden_WerdenAbgewiesen()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "kunde", "kunde");

        var benutzer = await client.ReadUserAsync(new ReadUserRequest { Token = token });
        // A 50 percent discount written with a customer's token must not reach the store.
        var rabatt = await client.WriteRabattAsync(new WriteRabattRequest { Token = token, KundeId = "K1000", Rabatt = new OFRabatt { Prozent = 50 } });

        // A read call reports the refusal in Message, with the text the service publishes as
        // ZugriffVerweigert.
        Assert.Equal(Jaldafen.Server.JaldafenService.ZugriffVerweigert, benutzer.Message);
        Assert.False(rabatt.Success);
        Assert.Equal(5.0, server.Store.Rabatte.Single().Prozent);
    }

    [Fact]
    public async Task WriteRabatt_GueltigBisVorGueltigVon_WirdAbgewiesen()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");
        // The end is one day before the start.
        var rabatt = new OFRabatt { Prozent = 10, GueltigVon = DateMgr.ConvertToTimestamp(DateTime.Today), GueltigBis = DateMgr.ConvertToTimestamp(DateTime.Today.AddDays(-1)) };

        var antwort = await client.WriteRabattAsync(new WriteRabattRequest { Token = token, KundeId = "K1000", Rabatt = rabatt });

        Assert.False(antwort.Success);
        // Only the seeded discount remains.
        Assert.Single(server.Store.Rabatte);
    }

    [Fact]
    public async Task TakeOver_OhneVersandteMail_BleibtDieAnmeldungUndEsEntstehtKeinBenutzer()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");
        await client.WriteAnmeldungAsync(new WriteAnmeldungRequest { Anmeldung = new OFAnmeldung { Login = "neu@x.example", UserName = "Neu" } });
        // With the pickup folder emptied, the mail goes by SMTP to a local host and port; this
        // take-over is expected to fail.
        server.Store.Einstellungen.MailPickupDirectory = string.Empty;
        server.Store.Einstellungen.SmtpHost = "127.0.0.1";
        server.Store.Einstellungen.SmtpPort = 9;

        // Id 1 is the registration written above, the first one in a fresh server.
        var antwort = await client.TakeOverAnmeldungAsync(new TakeOverAnmeldungRequest { Token = token, AnmeldungId = 1 });

        Assert.False(antwort.Success);
        // The failed take-over leaves the registration in place.
        Assert.Single(server.Store.Anmeldungen);
        Assert.Null(server.Store.BenutzerZuLogin("neu@x.example"));
    }

    [Fact]
    public async Task TakeOver_LehntVergebenesLoginAb()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");
        // The registration reuses the seeded login "kunde".
        await client.WriteAnmeldungAsync(new WriteAnmeldungRequest { Anmeldung = new OFAnmeldung { Login = "kunde", UserName = "Doppelt" } });

        var antwort = await client.TakeOverAnmeldungAsync(new TakeOverAnmeldungRequest { Token = token, AnmeldungId = 1 });

        Assert.False(antwort.Success);
        Assert.Single(server.Store.Anmeldungen);
    }

    [Fact]
    public async Task DeleteUser_EigenesLoginNicht_MitDemLetztenBenutzerGehenDieRabatte()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");

        // User 1 is the admin who holds the token, so this is a deletion of the caller's own
        // login.
        var selbst = await client.DeleteUserAsync(new DeleteUserRequest { Token = token, Benutzer = new OFUser { UserId = 1 } });
        // User 2 is kunde, the only user of customer K1000; its deletion is expected to take the
        // customer's discounts with it.
        var kunde = await client.DeleteUserAsync(new DeleteUserRequest { Token = token, Benutzer = new OFUser { UserId = 2 } });

        Assert.False(selbst.Success);
        Assert.True(kunde.Success, kunde.Message);
        Assert.Empty(server.Store.Rabatte);
        // Only the admin remains.
        Assert.Single(server.Store.Benutzer);
    }
}
