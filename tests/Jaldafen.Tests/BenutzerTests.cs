using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Tests;

/// <summary>
/// Rules of the backend stand-in for users, discounts and registrations.
/// </summary>
public class BenutzerServerTests
{
    [Fact]
    public async Task WriteUser_LehntVergebenesLoginAb_NeuerBenutzerMeldetSichMitGesetztemPasswortAn()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");

        var doppelt = await client.WriteUserAsync(new WriteUserRequest { Token = token, Benutzer = new OFUser { Login = "KUNDE", Sachbearbeiter = true } });
        var neu = await client.WriteUserAsync(new WriteUserRequest { Token = token, Benutzer = new OFUser { Login = "sb@x.example", UserName = "Sach", Active = true, Sachbearbeiter = true } });
        int id = server.Store.BenutzerZuLogin("sb@x.example").UserId;
        var umbenannt = await client.WriteUserAsync(new WriteUserRequest { Token = token, Benutzer = new OFUser { UserId = id, Login = "admin" } });
        await client.ResetBenuterPWAsync(new ResetBenutzerPWRequest { Token = token, UserId = id, NewPassword = "geheim" });

        Assert.False(doppelt.Success);
        Assert.True(neu.Success, neu.Message);
        Assert.False(umbenannt.Success);
        Assert.NotEmpty(await server.Anmelden(client, "sb@x.example", "geheim"));
    }

    [Fact]
    public async Task Aufrufe_EinesKunden_WerdenAbgewiesen()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "kunde", "kunde");

        var benutzer = await client.ReadUserAsync(new ReadUserRequest { Token = token });
        var rabatt = await client.WriteRabattAsync(new WriteRabattRequest { Token = token, KundeId = "K1000", Rabatt = new OFRabatt { Prozent = 50 } });

        Assert.Equal(Jaldafen.Server.JaldafenService.ZugriffVerweigert, benutzer.Message);
        Assert.False(rabatt.Success);
        Assert.Equal(5.0, server.Store.Rabatte.Single().Prozent);
    }

    [Theory]
    [InlineData(120.0, 0)]
    [InlineData(10.0, -1)]
    public async Task WriteRabatt_LehntUngueltigeProzentOderDatenAb(double prozent, int bisTage)
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");
        var rabatt = new OFRabatt { Prozent = prozent, GueltigVon = DateMgr.ConvertToTimestamp(DateTime.Today), GueltigBis = DateMgr.ConvertToTimestamp(DateTime.Today.AddDays(bisTage)) };

        var antwort = await client.WriteRabattAsync(new WriteRabattRequest { Token = token, KundeId = "K1000", Rabatt = rabatt });

        Assert.False(antwort.Success);
        Assert.Single(server.Store.Rabatte);
    }

    [Fact]
    public async Task TakeOver_OhneVersandteMail_BleibtDieAnmeldungUndEsEntstehtKeinBenutzer()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");
        await client.WriteAnmeldungAsync(new WriteAnmeldungRequest { Anmeldung = new OFAnmeldung { Login = "neu@x.example", UserName = "Neu" } });
        server.Store.Einstellungen.MailPickupDirectory = string.Empty;
        server.Store.Einstellungen.SmtpHost = "127.0.0.1";
        server.Store.Einstellungen.SmtpPort = 9;

        var antwort = await client.TakeOverAnmeldungAsync(new TakeOverAnmeldungRequest { Token = token, AnmeldungId = 1 });

        Assert.False(antwort.Success);
        Assert.Single(server.Store.Anmeldungen);
        Assert.Null(server.Store.BenutzerZuLogin("neu@x.example"));
    }

    [Fact]
    public async Task TakeOver_LehntVergebenesLoginAb()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");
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

        var selbst = await client.DeleteUserAsync(new DeleteUserRequest { Token = token, Benutzer = new OFUser { UserId = 1 } });
        var kunde = await client.DeleteUserAsync(new DeleteUserRequest { Token = token, Benutzer = new OFUser { UserId = 2 } });

        Assert.False(selbst.Success);
        Assert.True(kunde.Success, kunde.Message);
        Assert.Empty(server.Store.Rabatte);
        Assert.Single(server.Store.Benutzer);
    }
}
