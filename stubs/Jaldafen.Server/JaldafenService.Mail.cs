// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Sending mail with System.Net.Mail.SmtpClient as the settings say; for other areas to use too.
using System.Net;
using System.Net.Mime;
using System.Net.Mail;
using System.Text;

namespace Jaldafen.Server;

public partial class JaldafenService
{
    /// <summary>
    /// Sends a plain-text mail from the configured sender. With the setting MailPickupDirectory
    /// the mail is written as .eml file into that folder (relative to the content root) instead.
    /// Throws when sending fails. absenderName (when set) replaces the settings' sender name, cc
    /// (when set) gets a copy.
    /// </summary>
    internal void SendeMail(string empfaenger, string betreff, string text, bool html = false, string? absenderName = null, string? cc = null)
    {
        Einstellungen e;
        lock (_Store.Sperre)
        {
            e = _Store.Einstellungen;
        }

        using var nachricht = new MailMessage
        {
            From = new MailAddress(e.EmailSender, string.IsNullOrWhiteSpace(absenderName) ? e.SenderFriendlyname : absenderName),
            Subject = betreff,
            Body = text,
            IsBodyHtml = html,
            SubjectEncoding = Encoding.UTF8,
            BodyEncoding = Encoding.UTF8,
            // readable in the .eml files of the pickup folder
            BodyTransferEncoding = TransferEncoding.EightBit
        };
        nachricht.To.Add(empfaenger);
        if (!string.IsNullOrWhiteSpace(cc)) nachricht.CC.Add(cc);

        // SSL applies only to the SMTP server, not to the pickup folder.
        using var client = new SmtpClient(e.SmtpHost, e.SmtpPort) { EnableSsl = e.MailSsl && string.IsNullOrWhiteSpace(e.MailPickupDirectory) };
        if (!string.IsNullOrEmpty(e.MailPassword))
        {
            client.Credentials = new NetworkCredential(e.EmailSender, e.MailPassword);
        }
        if (!string.IsNullOrWhiteSpace(e.MailPickupDirectory))
        {
            string ordner = Path.GetFullPath(e.MailPickupDirectory, _Umgebung.ContentRootPath);
            Directory.CreateDirectory(ordner);
            client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
            client.PickupDirectoryLocation = ordner;
        }
        client.Send(nachricht);
    }

    /// <summary>EmailId of the text of the new-password mail (ResetPassword).</summary>
    public const string MailNeuesPasswort = "PW_NEU";
    /// <summary>EmailId of the text of the mail to a registration taken over into a user (TakeOverAnmeldung).</summary>
    public const string MailAnmeldungUebernommen = "ANMELDUNG_UEBERNAHME";

    /// <summary>
    /// Sends the stored e-mail text emailId in the language sprachCode (e.g. the user's
    /// SprachCode): each {Key} in its subject and body is replaced by werte[Key] (HTML-encoded in
    /// the body of an HTML text). Throws when the text is missing or sending fails.
    /// </summary>
    internal void SendeEmailText(string emailId, string empfaenger, string sprachCode, IReadOnlyDictionary<string, string> werte)
    {
        string betreff, text, absender, cc;
        bool html;
        lock (_Store.Sperre)
        {
            EmailText vorlage = _Store.EmailTexte.FirstOrDefault(t => t.EmailId == emailId)
                ?? throw new InvalidOperationException($"Der E-Mail-Text {emailId} fehlt.");
            (betreff, text) = vorlage.InSprache(sprachCode);
            (html, absender, cc) = (vorlage.Html, vorlage.SenderFriendlyname, vorlage.EmailCc);
        }

        foreach (var (key, wert) in werte)
        {
            betreff = betreff.Replace("{" + key + "}", wert);
            text = text.Replace("{" + key + "}", html ? WebUtility.HtmlEncode(wert) : wert);
        }
        SendeMail(empfaenger, betreff, text, html, absender, cc);
    }
}
