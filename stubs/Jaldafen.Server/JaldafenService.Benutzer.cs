// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area users: ReadUser, WriteUser, DeleteUser, ResetBenuterPW, WriteUsersArtikelGrp. Only
// administrators may call them.
using Grpc.Core;
using OfosProto;

namespace Jaldafen.Server;

public partial class JaldafenService
{
    /// <summary>The user of the token when it is an administrator, else null.</summary>
    private Benutzer? BenutzerAdminZuToken(string token)
    {
        Benutzer? b = UserFromToken(token);
        return b != null && b.Administrator ? b : null;
    }

    public override Task<ReadUserResponse> ReadUser(ReadUserRequest request, ServerCallContext context)
    {
        if (BenutzerAdminZuToken(request.Token) == null)
            return Task.FromResult(new ReadUserResponse { Success = false, Message = ZugriffVerweigert });

        var antwort = new ReadUserResponse { Success = true };
        lock (_Store.Sperre)
        {
            antwort.Benutzer.AddRange(_Store.Benutzer.OrderBy(b => b.UserId).Select(b => b.ToProto(_Store.Artikelgruppen)));
        }
        return Task.FromResult(antwort);
    }

    /// <summary>
    /// UserId 0 makes a new user (without password: it logs in once ResetBenuterPW gave it one),
    /// else the user is changed. A login (or, of a new customer, a customer id) that another user
    /// holds is refused. The article groups are not touched here.
    /// </summary>
    public override Task<WriteUserResponse> WriteUser(WriteUserRequest request, ServerCallContext context)
    {
        if (BenutzerAdminZuToken(request.Token) == null)
            return Task.FromResult(new WriteUserResponse { Success = false, Message = ZugriffVerweigert });

        OFUser u = request.Benutzer ?? new OFUser();
        if (string.IsNullOrWhiteSpace(u.Login))
            return Task.FromResult(new WriteUserResponse { Success = false, Message = "Benutzer Login (E-Mail) ist zwingend." });

        lock (_Store.Sperre)
        {
            Benutzer? b = null;
            if (u.UserId != 0)
            {
                b = _Store.Benutzer.FirstOrDefault(x => x.UserId == u.UserId);
                if (b == null)
                    return Task.FromResult(new WriteUserResponse { Success = false, Message = $"Benutzer {u.UserId} nicht gefunden." });
            }
            if (_Store.LoginVergeben(u.Login, u.UserId))
                return Task.FromResult(new WriteUserResponse { Success = false, Message = $"Das Login {u.Login} ist bereits vergeben." });
            if (b == null && u.Kunde && _Store.Benutzer.Any(x => x.Kunde && x.KundeId == u.KundeId))
                return Task.FromResult(new WriteUserResponse { Success = false, Message = $"Die Kunden-Nummer {u.KundeId} ist bereits vergeben." });

            if (b == null)
            {
                b = new Benutzer { UserId = _Store.NaechsteUserId() };
                _Store.Benutzer.Add(b);
            }
            b.Login = u.Login.Trim();
            b.Uebernehmen(u);
        }
        return Task.FromResult(new WriteUserResponse { Success = true, Message = "Benutzer gespeichert." });
    }

    /// <summary>
    /// Removes the user; its tokens die with it. Administrators cannot delete their own login.
    /// The discounts of a customer go with its last user.
    /// </summary>
    public override Task<DeleteUserResponse> DeleteUser(DeleteUserRequest request, ServerCallContext context)
    {
        Benutzer? admin = BenutzerAdminZuToken(request.Token);
        if (admin == null)
            return Task.FromResult(new DeleteUserResponse { Success = false, Message = ZugriffVerweigert });

        int userId = request.Benutzer?.UserId ?? 0;
        if (userId == admin.UserId)
            return Task.FromResult(new DeleteUserResponse { Success = false, Message = "Das eigene Login kann nicht gelöscht werden." });

        lock (_Store.Sperre)
        {
            Benutzer? b = _Store.Benutzer.FirstOrDefault(x => x.UserId == userId);
            if (b == null)
                return Task.FromResult(new DeleteUserResponse { Success = false, Message = $"Benutzer {userId} nicht gefunden." });
            _Store.Benutzer.Remove(b);
            if (b.Kunde && !_Store.Benutzer.Any(x => x.KundeId == b.KundeId))
                _Store.Rabatte.RemoveAll(r => r.KundeId == b.KundeId);
        }
        return Task.FromResult(new DeleteUserResponse { Success = true, Message = "Benutzer gelöscht." });
    }

    /// <summary>Sets the password the administrator gave; it is valid at once.</summary>
    public override Task<ResetBenutzerPWRResponse> ResetBenuterPW(ResetBenutzerPWRequest request, ServerCallContext context)
    {
        if (BenutzerAdminZuToken(request.Token) == null)
            return Task.FromResult(new ResetBenutzerPWRResponse { Success = false, Message = ZugriffVerweigert });
        if (string.IsNullOrEmpty(request.NewPassword))
            return Task.FromResult(new ResetBenutzerPWRResponse { Success = false, Message = "Leere Passwörter sind nicht erlaubt!" });

        lock (_Store.Sperre)
        {
            Benutzer? b = _Store.Benutzer.FirstOrDefault(x => x.UserId == request.UserId);
            if (b == null)
                return Task.FromResult(new ResetBenutzerPWRResponse { Success = false, Message = $"Benutzer {request.UserId} nicht gefunden." });
            b.SetzePasswort(request.NewPassword);
        }
        return Task.FromResult(new ResetBenutzerPWRResponse { Success = true, Message = "Neues Passwort gesetzt." });
    }

    /// <summary>The product lines of a customer (every user with that customer id); only known lines are kept.</summary>
    public override Task<WriteUsersArtikelGrpResponse> WriteUsersArtikelGrp(WriteUsersArtikelGrpRequest request, ServerCallContext context)
    {
        if (BenutzerAdminZuToken(request.Token) == null)
            return Task.FromResult(new WriteUsersArtikelGrpResponse { Success = false, Message = ZugriffVerweigert });

        lock (_Store.Sperre)
        {
            List<Benutzer> kunden = _Store.Benutzer.Where(b => b.Kunde && b.KundeId == request.KundeId && request.KundeId.Length > 0).ToList();
            if (kunden.Count == 0)
                return Task.FromResult(new WriteUsersArtikelGrpResponse { Success = false, Message = $"Kunde {request.KundeId} nicht gefunden." });
            List<string> ids = request.ArtikelGruppen.Select(g => g.Id)
                .Where(id => _Store.Artikelgruppen.Any(g => g.Id == id)).Distinct().ToList();
            foreach (Benutzer b in kunden)
                b.ArtikelGruppen = ids.ToList();
        }
        return Task.FromResult(new WriteUsersArtikelGrpResponse { Success = true, Message = "Artikelgruppen gespeichert." });
    }
}
