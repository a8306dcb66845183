using OfosProto;

namespace Jaldafen.Tests;

/// <summary>
/// General settings and e-mail texts (jobs 23, 24): the rules of the backend stand-in they rest on.
/// </summary>
public class EinstellungenTests
{
    [Fact]
    public async Task ResetPassword_NimmtDenGeaendertenBetreffAusDemEmailText()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");
        OFEmailSetting text = (await client.ReadEmailSettingsAsync(new ReadEmailSettingRequest { Token = token })).Emails.Single(e => e.EmailId == "PW_NEU");
        text.SubjectD = "Neues Kennwort fuer {Login}";

        WriteEmailSettingResponse geschrieben = await client.WriteEmailSettingAsync(new WriteEmailSettingRequest { Token = token, Setting = text });
        ResetPWResponse reset = await client.ResetPasswordAsync(new ResetPWRequest { Login = "admin" });

        Assert.True(geschrieben.Success && reset.Success, geschrieben.Message + reset.Message);
        string mail = File.ReadAllText(Directory.GetFiles(server.MailOrdner, "*.eml").Single());
        Assert.Contains("Subject: Neues Kennwort fuer admin", mail);
    }

    [Fact]
    public async Task ResetPassword_SchreibtInDerSpracheDesBenutzers()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        server.Store.BenutzerZuLogin("kunde")!.SprachCode = "fr-CH";

        ResetPWResponse reset = await client.ResetPasswordAsync(new ResetPWRequest { Login = "kunde" });

        Assert.True(reset.Success, reset.Message);
        Assert.Contains("Bonjour Hans Muster", File.ReadAllText(Directory.GetFiles(server.MailOrdner, "*.eml").Single()));
    }

    [Fact]
    public async Task WriteSettings_LehntFalschenPortAbUndLaesstDieEinstellungen()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");
        C7Settings settings = (await client.ReadSettingsAsync(new ReadSettingsRequest { Token = token })).Settings;
        settings.SmtpPort = 0;

        WriteettingsResponse antwort = await client.WriteSettingsAsync(new WriteSettingsRequest { Token = token, Settings = settings });

        Assert.False(antwort.Success);
        Assert.Equal(25, server.Store.Einstellungen.SmtpPort);
    }

    [Fact]
    public async Task Einstellungen_NurFuerAdministratoren()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "kunde", "kunde");

        ReadSettingsResponse settings = await client.ReadSettingsAsync(new ReadSettingsRequest { Token = token });
        ReadEmailSettingResponse texte = await client.ReadEmailSettingsAsync(new ReadEmailSettingRequest { Token = token });

        Assert.Equal(Jaldafen.Server.JaldafenService.NurAdministrator, settings.Message);
        Assert.False(texte.Success);
    }

    [Fact]
    public async Task WriteEmailSetting_LegtKeinenNeuenTextAn()
    {
        using var server = new JaldafenServer();
        var client = server.GrpcClient();
        string token = await server.Anmelden(client, "admin", "admin");

        WriteEmailSettingResponse antwort = await client.WriteEmailSettingAsync(new WriteEmailSettingRequest { Token = token, Setting = new OFEmailSetting { EmailId = "NEU", SubjectD = "x" } });

        Assert.False(antwort.Success);
        Assert.Equal(2, server.Store.EmailTexte.Count);
    }
}
