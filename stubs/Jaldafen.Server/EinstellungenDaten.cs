// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// The e-mail texts (OFEmailSetting): one per purpose (EmailId), title (its name in the list),
// subject and body per language (D, F, I). The mails the backend sends take their subject and body from them.
using OfosProto;

namespace Jaldafen.Server;

public partial class EmailText
{
    public int Id { get; set; }
    public string EmailId { get; set; } = string.Empty;
    /// <summary>When set, the sender's name of this mail instead of the settings' one.</summary>
    public string SenderFriendlyname { get; set; } = string.Empty;
    /// <summary>"A" (Ausgang) for mails the backend sends, "E" (Eingang) for mails it receives.</summary>
    public string Direction { get; set; } = "A";
    public string EmailEmpfaenger { get; set; } = string.Empty;
    /// <summary>When set, a copy of each mail goes to this address.</summary>
    public string EmailCc { get; set; } = string.Empty;
    public bool Html { get; set; }
    public string TitelD { get; set; } = string.Empty;
    public string SubjectD { get; set; } = string.Empty;
    public string BodyD { get; set; } = string.Empty;
    public string TitelF { get; set; } = string.Empty;
    public string SubjectF { get; set; } = string.Empty;
    public string BodyF { get; set; } = string.Empty;
    public string TitelI { get; set; } = string.Empty;
    public string SubjectI { get; set; } = string.Empty;
    public string BodyI { get; set; } = string.Empty;

    public OFEmailSetting ToProto() => new()
    {
        Id = Id, EmailId = EmailId, SenderFriendlyname = SenderFriendlyname, Direction = Direction,
        EmailEmpfaenger = EmailEmpfaenger, EmailCc = EmailCc, Html = Html,
        TitelD = TitelD, SubjectD = SubjectD, BodyD = BodyD,
        TitelF = TitelF, SubjectF = SubjectF, BodyF = BodyF,
        TitelI = TitelI, SubjectI = SubjectI, BodyI = BodyI
    };

    /// <summary>Takes over what the page may change; Id, EmailId and Direction stay.</summary>
    public void Uebernehmen(OFEmailSetting s)
    {
        SenderFriendlyname = s.SenderFriendlyname; EmailEmpfaenger = s.EmailEmpfaenger; EmailCc = s.EmailCc; Html = s.Html;
        TitelD = s.TitelD; SubjectD = s.SubjectD; BodyD = s.BodyD;
        TitelF = s.TitelF; SubjectF = s.SubjectF; BodyF = s.BodyF;
        TitelI = s.TitelI; SubjectI = s.SubjectI; BodyI = s.BodyI;
    }

    /// <summary>
    /// Subject and body in the language of a SprachCode (fr-… F, it-… I, else D); a text left
    /// empty in that language falls back to the German one. The title only names the text.
    /// </summary>
    public (string Betreff, string Text) InSprache(string sprachCode)
    {
        string s = (sprachCode ?? string.Empty).ToLowerInvariant();
        (string b, string x) = s.StartsWith("fr") ? (SubjectF, BodyF) : s.StartsWith("it") ? (SubjectI, BodyI) : (SubjectD, BodyD);
        return (Oder(b, SubjectD), Oder(x, BodyD));
    }

    private static string Oder(string text, string deutsch) => string.IsNullOrWhiteSpace(text) ? deutsch : text;
}

public partial class Einstellungen
{
    /// <summary>A new settings record from the page's values; the stand-in's pickup folder and font folder stay.</summary>
    public Einstellungen Mit(C7Settings s) => new()
    {
        SmtpHost = s.SmtpHost,
        SmtpPort = s.SmtpPort,
        MailSsl = s.MailSsl,
        EmailSender = s.EmailSender,
        MailPassword = s.MailPassword,
        SenderFriendlyname = s.SenderFriendlyname,
        FinanzMandant = s.FinanzMandant,
        FinanzGjnbr = s.FinanzGjnbr,
        DebiSammelkonto = s.DebiSammelkonto,
        MailPickupDirectory = MailPickupDirectory,
        FontOrdner = FontOrdner
    };
}
