// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area registrations: WriteAnmeldung (a visitor, no login needed), ReadAnmeldungen,
// TakeOverAnmeldung, DeleteAnmeldung (administrators).
using System.Security.Cryptography;
using Grpc.Core;
using OfosProto;

namespace Jaldafen.Server;

public partial class JaldafenService
{
    /// <summary>Stores a visitor's registration; login and name are required.</summary>
    public override Task<WriteAnmeldungResponse> WriteAnmeldung(WriteAnmeldungRequest request, ServerCallContext context)
    {
        OFAnmeldung a = request.Anmeldung ?? new OFAnmeldung();
        if (string.IsNullOrWhiteSpace(a.Login) || string.IsNullOrWhiteSpace(a.UserName))
            return Task.FromResult(new WriteAnmeldungResponse { Success = false, Message = "Login und Name müssen erfasst werden." });

        lock (_Store.Sperre)
        {
            Anmeldung neu = Anmeldung.AusProto(a);
            neu.Id = _Store.NaechsteAnmeldungId();
            neu.Datum = DateTime.Today;
            _Store.Anmeldungen.Add(neu);
        }
        return Task.FromResult(new WriteAnmeldungResponse { Success = true, Message = "Anmeldung gespeichert." });
    }

    public override Task<ReadAnmeldungResponse> ReadAnmeldungen(ReadAnmeldungRequest request, ServerCallContext context)
    {
        if (BenutzerAdminZuToken(request.Token) == null)
            return Task.FromResult(new ReadAnmeldungResponse { Success = false, Message = ZugriffVerweigert });

        var antwort = new ReadAnmeldungResponse { Success = true };
        lock (_Store.Sperre)
        {
            antwort.Anmeldungen.AddRange(_Store.Anmeldungen.OrderBy(a => a.Id).Select(a => a.ToProto(_Store.Artikelgruppen)));
        }
        return Task.FromResult(antwort);
    }

    /// <summary>
    /// Makes the registration a customer user (next customer id and debtor number, the first
    /// customer group, the chosen product lines) with a new password, mails the password as
    /// ResetPassword does (e-mail text ANMELDUNG_UEBERNAHME) and removes the registration. When the mail cannot be sent nothing is
    /// stored.
    /// </summary>
    public override Task<TakeOverAnmeldungResponse> TakeOverAnmeldung(TakeOverAnmeldungRequest request, ServerCallContext context)
    {
        if (BenutzerAdminZuToken(request.Token) == null)
            return Task.FromResult(new TakeOverAnmeldungResponse { Success = false, Message = ZugriffVerweigert });

        Benutzer kunde;
        Anmeldung? anmeldung;
        lock (_Store.Sperre)
        {
            anmeldung = _Store.Anmeldungen.FirstOrDefault(a => a.Id == request.AnmeldungId);
            if (anmeldung == null)
                return Task.FromResult(new TakeOverAnmeldungResponse { Success = false, Message = $"Anmeldung {request.AnmeldungId} nicht gefunden." });
            if (_Store.LoginVergeben(anmeldung.Login))
                return Task.FromResult(new TakeOverAnmeldungResponse { Success = false, Message = $"Das Login {anmeldung.Login} ist bereits vergeben." });
            kunde = anmeldung.ZuKunde(_Store.NaechsteUserId(), _Store.NaechsteKundeId(), _Store.NaechsteDebiNbr(),
                _Store.Kundengruppen.FirstOrDefault()?.KdgrpId ?? string.Empty);
        }

        string empfaenger = !string.IsNullOrWhiteSpace(kunde.Email) ? kunde.Email
            : kunde.Login.Contains('@') ? kunde.Login : string.Empty;
        if (empfaenger.Length == 0)
            return Task.FromResult(new TakeOverAnmeldungResponse { Success = false, Message = "Für diese Anmeldung ist keine E-Mail-Adresse hinterlegt." });

        string passwort = RandomNumberGenerator.GetString("abcdefghjkmnpqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789", 10);
        var werte = new Dictionary<string, string>
        {
            ["Vorname"] = kunde.Vorname, ["Name"] = kunde.Name, ["Firma"] = kunde.Kundenname,
            ["Login"] = kunde.Login, ["Passwort"] = passwort
        };
        try
        {
            SendeEmailText(MailAnmeldungUebernommen, empfaenger, kunde.SprachCode, werte);
        }
        catch (Exception ex)
        {
            _Logger.LogWarning(ex, "Mail mit dem Zugang an {Empfaenger} nicht gesendet", empfaenger);
            return Task.FromResult(new TakeOverAnmeldungResponse { Success = false, Message = $"Das Passwort konnte nicht gesendet werden: {ex.Message}" });
        }

        kunde.SetzePasswort(passwort);
        lock (_Store.Sperre)
        {
            if (_Store.LoginVergeben(kunde.Login) || !_Store.Anmeldungen.Remove(anmeldung))
                return Task.FromResult(new TakeOverAnmeldungResponse { Success = false, Message = "Die Anmeldung wurde inzwischen geändert." });
            // the numbers again, in case another call took them meanwhile
            kunde.UserId = _Store.NaechsteUserId();
            kunde.KundeId = _Store.NaechsteKundeId();
            kunde.DebiNbr = _Store.NaechsteDebiNbr();
            _Store.Benutzer.Add(kunde);
        }
        return Task.FromResult(new TakeOverAnmeldungResponse { Success = true, Message = $"Der Kunde {kunde.KundeId} wurde angelegt; das Passwort ging an {empfaenger}." });
    }

    public override Task<DeleteAnmeldungResponse> DeleteAnmeldung(DeleteAnmeldungRequest request, ServerCallContext context)
    {
        if (BenutzerAdminZuToken(request.Token) == null)
            return Task.FromResult(new DeleteAnmeldungResponse { Success = false, Message = ZugriffVerweigert });

        lock (_Store.Sperre)
        {
            if (_Store.Anmeldungen.RemoveAll(a => a.Id == request.AnmeldungId) == 0)
                return Task.FromResult(new DeleteAnmeldungResponse { Success = false, Message = $"Anmeldung {request.AnmeldungId} nicht gefunden." });
        }
        return Task.FromResult(new DeleteAnmeldungResponse { Success = true, Message = "Anmeldung gelöscht." });
    }
}
