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
    /// Throws when sending fails.
    /// </summary>
    internal void SendeMail(string empfaenger, string betreff, string text, bool html = false)
    {
        Einstellungen e;
        lock (_Store.Sperre)
        {
            e = _Store.Einstellungen;
        }

        using var nachricht = new MailMessage
        {
            From = new MailAddress(e.EmailSender, e.SenderFriendlyname),
            Subject = betreff,
            Body = text,
            IsBodyHtml = html,
            SubjectEncoding = Encoding.UTF8,
            BodyEncoding = Encoding.UTF8,
            // readable in the .eml files of the pickup folder
            BodyTransferEncoding = TransferEncoding.EightBit
        };
        nachricht.To.Add(empfaenger);

        using var client = new SmtpClient(e.SmtpHost, e.SmtpPort) { EnableSsl = e.MailSsl };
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
}
