// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area login: LoginToServer, ResetPassword.
using System.Security.Cryptography;
using Grpc.Core;
using OfosProto;

namespace Jaldafen.Server;

public partial class JaldafenService
{
    public override Task<LoginResponse> LoginToServer(LoginRequest request, ServerCallContext context)
    {
        string? token = _Store.Anmelden(request.Login, request.Password);
        Benutzer? b = token == null ? null : UserFromToken(token);
        if (token == null || b == null)
        {
            return Task.FromResult(new LoginResponse { Success = false, Message = ZugriffVerweigert });
        }

        C7Sprache sprache;
        lock (_Store.Sperre)
        {
            sprache = _Store.Sprachen.FirstOrDefault(s => s.Id == b.SprachCode)?.ToProto()
                ?? new C7Sprache { Id = b.SprachCode, Bezeichnung = b.SprachCode };
        }

        return Task.FromResult(new LoginResponse
        {
            Success = true,
            Message = "Anmeldung erfolgreich.",
            Token = token,
            UserId = b.UserId,
            Name = b.Name,
            Vorname = b.Vorname,
            Sprache = sprache,
            Active = b.Active,
            Kunde = b.Kunde,
            Sachbearbeiter = b.Sachbearbeiter,
            Administrator = b.Administrator,
            KundeId = b.KundeId,
            Telefon = b.UserTelefon,
            Mobile = b.UserMobile,
            Kundengruppe = b.KdgrpId,
            KundenName = b.Kundenname,
            HelloMsg = b.HelloMsg
        });
    }

    /// <summary>
    /// Makes a new random password for the login, mails it to the user and only then stores it;
    /// when the mail cannot be sent the old password stays.
    /// </summary>
    public override Task<ResetPWResponse> ResetPassword(ResetPWRequest request, ServerCallContext context)
    {
        Benutzer? b = _Store.BenutzerZuLogin(request.Login);
        if (b == null || !b.Active)
        {
            return Task.FromResult(new ResetPWResponse { Success = false, Message = "Login unbekannt." });
        }

        string empfaenger = !string.IsNullOrWhiteSpace(b.Email) ? b.Email
            : b.Login.Contains('@') ? b.Login : string.Empty;
        if (empfaenger.Length == 0)
        {
            return Task.FromResult(new ResetPWResponse { Success = false, Message = "Für dieses Login ist keine E-Mail-Adresse hinterlegt." });
        }

        string neuesPasswort = RandomNumberGenerator.GetString("abcdefghjkmnpqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789", 10);
        var werte = new Dictionary<string, string> { ["Vorname"] = b.Vorname, ["Name"] = b.Name, ["Login"] = b.Login, ["Passwort"] = neuesPasswort };

        try
        {
            SendeEmailText(MailNeuesPasswort, empfaenger, b.SprachCode, werte);
        }
        catch (Exception ex)
        {
            _Logger.LogWarning(ex, "Mail mit neuem Passwort an {Empfaenger} nicht gesendet", empfaenger);
            return Task.FromResult(new ResetPWResponse { Success = false, Message = $"Das neue Passwort konnte nicht gesendet werden: {ex.Message}" });
        }

        lock (_Store.Sperre)
        {
            b.SetzePasswort(neuesPasswort);
        }
        return Task.FromResult(new ResetPWResponse { Success = true, Message = $"Das neue Passwort wurde an {empfaenger} gesendet." });
    }
}
