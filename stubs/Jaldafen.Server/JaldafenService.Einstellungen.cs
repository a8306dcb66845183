// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area settings: ReadSettings, WriteSettings, ReadEmailSettings, WriteEmailSetting. Only an
// administrator reads or changes them.
using Grpc.Core;
using OfosProto;

namespace Jaldafen.Server;

public partial class JaldafenService
{
    public const string NurAdministrator = "Nur ein Administrator darf die Einstellungen lesen und ändern.";

    /// <summary>null when the token belongs to an administrator, else the answer's message.</summary>
    private string? PruefeAdministrator(string token)
    {
        Benutzer? b = UserFromToken(token);
        return b == null ? ZugriffVerweigert : b.Administrator ? null : NurAdministrator;
    }

    public override Task<ReadSettingsResponse> ReadSettings(ReadSettingsRequest request, ServerCallContext context)
    {
        string? fehler = PruefeAdministrator(request.Token);
        if (fehler != null) return Task.FromResult(new ReadSettingsResponse { Success = false, Message = fehler });

        lock (_Store.Sperre)
        {
            return Task.FromResult(new ReadSettingsResponse { Success = true, Settings = _Store.Einstellungen.ToProto() });
        }
    }

    public override Task<WriteettingsResponse> WriteSettings(WriteSettingsRequest request, ServerCallContext context)
    {
        string? fehler = PruefeAdministrator(request.Token);
        if (fehler == null && request.Settings == null) fehler = "Keine Einstellungen übergeben.";
        else if (fehler == null && (request.Settings.SmtpPort < 1 || request.Settings.SmtpPort > 65535)) fehler = "Der Port muss zwischen 1 und 65535 liegen.";
        if (fehler != null) return Task.FromResult(new WriteettingsResponse { Success = false, Message = fehler });

        lock (_Store.Sperre)
        {
            _Store.Einstellungen = _Store.Einstellungen.Mit(request.Settings!);
        }
        return Task.FromResult(new WriteettingsResponse { Success = true, Message = "Einstellungen gespeichert." });
    }

    public override Task<ReadEmailSettingResponse> ReadEmailSettings(ReadEmailSettingRequest request, ServerCallContext context)
    {
        string? fehler = PruefeAdministrator(request.Token);
        if (fehler != null) return Task.FromResult(new ReadEmailSettingResponse { Success = false, Message = fehler });

        var antwort = new ReadEmailSettingResponse { Success = true };
        lock (_Store.Sperre)
        {
            antwort.Emails.AddRange(_Store.EmailTexte.OrderBy(t => t.EmailId).Select(t => t.ToProto()));
        }
        return Task.FromResult(antwort);
    }

    /// <summary>Changes a stored text (found by Id, else by EmailId); new texts are not made here.</summary>
    public override Task<WriteEmailSettingResponse> WriteEmailSetting(WriteEmailSettingRequest request, ServerCallContext context)
    {
        string? fehler = PruefeAdministrator(request.Token);
        if (fehler == null && request.Setting == null) fehler = "Kein E-Mail-Text übergeben.";
        if (fehler != null) return Task.FromResult(new WriteEmailSettingResponse { Success = false, Message = fehler });

        lock (_Store.Sperre)
        {
            EmailText? text = _Store.EmailTexte.FirstOrDefault(t => request.Setting!.Id > 0 ? t.Id == request.Setting.Id : t.EmailId == request.Setting.EmailId);
            if (text == null)
            {
                return Task.FromResult(new WriteEmailSettingResponse { Success = false, Message = $"Den E-Mail-Text {request.Setting!.EmailId} gibt es nicht." });
            }
            text.Uebernehmen(request.Setting!);
        }
        return Task.FromResult(new WriteEmailSettingResponse { Success = true, Message = "E-Mail-Text gespeichert." });
    }
}
