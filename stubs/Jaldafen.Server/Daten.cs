// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// The records of the in-memory store. They are read from seed.json with System.Text.Json
// (protobuf messages do not deserialize with it) and turned into contract messages with ToProto.
// The classes are partial so that other areas can add fields in their own files.
using System.Security.Cryptography;
using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Server;

/// <summary>A login with, for customers, the customer's data (one row, like OFUser).</summary>
public partial class Benutzer
{
    public int UserId { get; set; }
    public string Login { get; set; } = string.Empty;
    /// <summary>Only read from the seed; Store.Laden hashes it and clears it.</summary>
    public string Passwort { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Vorname { get; set; } = string.Empty;
    public string SprachCode { get; set; } = "de-CH";
    public bool Active { get; set; } = true;
    public bool Kunde { get; set; }
    public bool Sachbearbeiter { get; set; }
    public bool Administrator { get; set; }
    public string UserTelefon { get; set; } = string.Empty;
    public string UserMobile { get; set; } = string.Empty;
    public string Email { get; set; } = string.Empty;
    public string HelloMsg { get; set; } = string.Empty;

    // customer
    public string KundeId { get; set; } = string.Empty;
    public string Kundenname { get; set; } = string.Empty;
    public string KdgrpId { get; set; } = string.Empty;
    public string Anrede { get; set; } = string.Empty;
    public string Adresse1 { get; set; } = string.Empty;
    public string Adresse2 { get; set; } = string.Empty;
    public string Adresse3 { get; set; } = string.Empty;
    public string Land { get; set; } = string.Empty;
    public string Plz { get; set; } = string.Empty;
    public string Ort { get; set; } = string.Empty;
    public string Ansprechperson { get; set; } = string.Empty;
    public string Telefon { get; set; } = string.Empty;
    public string Mobile { get; set; } = string.Empty;
    public string Webpage { get; set; } = string.Empty;
    public string Mwstnummer { get; set; } = string.Empty;
    public string Uid { get; set; } = string.Empty;
    public string Bemerkung { get; set; } = string.Empty;
    public int DebiNbr { get; set; }
    /// <summary>Ids of the article groups (product lines) the customer may order from.</summary>
    public List<string> ArtikelGruppen { get; set; } = new();

    private byte[] _Salz = Array.Empty<byte>();
    private byte[] _Hash = Array.Empty<byte>();

    public void SetzePasswort(string passwort)
    {
        _Salz = RandomNumberGenerator.GetBytes(16);
        _Hash = Hash(passwort, _Salz);
    }

    public bool PruefePasswort(string passwort)
    {
        return _Hash.Length > 0 && CryptographicOperations.FixedTimeEquals(_Hash, Hash(passwort ?? string.Empty, _Salz));
    }

    private static byte[] Hash(string passwort, byte[] salz)
    {
        return Rfc2898DeriveBytes.Pbkdf2(passwort, salz, 10_000, HashAlgorithmName.SHA256, 32);
    }
}

public partial class Rabatt
{
    public int Id { get; set; }
    public string KundeId { get; set; } = string.Empty;
    public string Bezeichnung { get; set; } = string.Empty;
    public double Prozent { get; set; }
    public DateTime GueltigVon { get; set; }
    public DateTime? GueltigBis { get; set; }

    public OFRabatt ToProto()
    {
        var r = new OFRabatt { Id = Id, KundeId = KundeId, Bezeichnung = Bezeichnung, Prozent = Prozent, GueltigVon = DateMgr.ConvertToTimestamp(GueltigVon) };
        if (GueltigBis.HasValue) r.GueltigBis = DateMgr.ConvertToTimestamp(GueltigBis.Value);
        return r;
    }
}

public partial class Sprache
{
    public string Id { get; set; } = string.Empty;
    public string Bezeichnung { get; set; } = string.Empty;

    public C7Sprache ToProto() => new() { Id = Id, Bezeichnung = Bezeichnung };
}

public partial class Land
{
    public string Id { get; set; } = string.Empty;
    public string Bezeichnung { get; set; } = string.Empty;

    public C7Land ToProto() => new() { Id = Id, Bezeichnung = Bezeichnung };
}

public partial class SteuerCode
{
    public string SteuerId { get; set; } = string.Empty;
    public string Bezeichnung { get; set; } = string.Empty;

    public OFSteuerCode ToProto() => new() { SteuerId = SteuerId, Bezeichnung = Bezeichnung };
}

public partial class SteuerSatz
{
    public int Id { get; set; }
    public string SteuerId { get; set; } = string.Empty;
    public string Bezeichnung { get; set; } = string.Empty;
    public DateTime GueltigVon { get; set; }
    public DateTime? GueltigBis { get; set; }
    public double Satz { get; set; }

    public OFSteuerSatz ToProto()
    {
        var s = new OFSteuerSatz { Id = Id, SteuerId = SteuerId, Bezeichnung = Bezeichnung, SteuerSatz = Satz, GueltigVon = DateMgr.ConvertToTimestamp(GueltigVon) };
        if (GueltigBis.HasValue) s.GueltigBis = DateMgr.ConvertToTimestamp(GueltigBis.Value);
        return s;
    }
}

public partial class Kundengruppe
{
    public string KdgrpId { get; set; } = string.Empty;
    public string Bezeichnung { get; set; } = string.Empty;

    public OFKundengruppe ToProto() => new() { KdgrpId = KdgrpId, Bezeichnung = Bezeichnung };
}

public partial class Einstellungen
{
    public string SmtpHost { get; set; } = string.Empty;
    public int SmtpPort { get; set; } = 25;
    public bool MailSsl { get; set; }
    public string EmailSender { get; set; } = string.Empty;
    public string MailPassword { get; set; } = string.Empty;
    public string SenderFriendlyname { get; set; } = string.Empty;
    public string FinanzMandant { get; set; } = string.Empty;
    public int FinanzGjnbr { get; set; }
    public string DebiSammelkonto { get; set; } = string.Empty;
    /// <summary>
    /// Stand-in only (not in the contract): when set, mails are written as .eml files into this
    /// folder (relative to the content root) instead of being sent to the SMTP host.
    /// </summary>
    public string MailPickupDirectory { get; set; } = string.Empty;

    public C7Settings ToProto() => new()
    {
        SmtpHost = SmtpHost,
        SmtpPort = SmtpPort,
        MailSsl = MailSsl,
        EmailSender = EmailSender,
        MailPassword = MailPassword,
        SenderFriendlyname = SenderFriendlyname,
        FinanzMandant = FinanzMandant,
        FinanzGjnbr = FinanzGjnbr,
        DebiSammelkonto = DebiSammelkonto
    };
}

/// <summary>A product line (Artikelkategorie).</summary>
public partial class Artikelgruppe
{
    public string Id { get; set; } = string.Empty;
    public string Status { get; set; } = "A";
    public string Bezeichnung { get; set; } = string.Empty;
    public string Beschrieb { get; set; } = string.Empty;
    /// <summary>Picture bytes; base64 in the seed.</summary>
    public byte[] Bild { get; set; } = Array.Empty<byte>();

    public OFArtikelgruppe ToProto() => new()
    {
        Id = Id,
        Status = Status,
        Bezeichnung = Bezeichnung,
        Beschrieb = Beschrieb,
        Bild = Google.Protobuf.ByteString.CopyFrom(Bild ?? Array.Empty<byte>())
    };
}

public partial class ArtikelSubgruppe
{
    public int RowId { get; set; }
    public string Id { get; set; } = string.Empty;
    public string ArtikelKatId { get; set; } = string.Empty;
    public string Status { get; set; } = "A";
    public string Bezeichnung { get; set; } = string.Empty;
    public string Beschrieb { get; set; } = string.Empty;
    public byte[] Bild { get; set; } = Array.Empty<byte>();

    public OFArtikelSubgruppe ToProto() => new()
    {
        RowId = RowId,
        Id = Id,
        ArtikelKatId = ArtikelKatId,
        Status = Status,
        Bezeichnung = Bezeichnung,
        Beschrieb = Beschrieb,
        Bild = Google.Protobuf.ByteString.CopyFrom(Bild ?? Array.Empty<byte>())
    };
}

public partial class ArtikelPreis
{
    public int RowId { get; set; }
    public string KdgrpId { get; set; } = string.Empty;
    public DateTime GueltigVon { get; set; }
    public DateTime? GueltigBis { get; set; }
    public double Preis { get; set; }

    /// <summary>GueltigVon &lt;= datum and (no GueltigBis or GueltigBis &gt;= datum), by day.</summary>
    public bool IstGueltig(DateTime datum)
    {
        return GueltigVon.Date <= datum.Date && (!GueltigBis.HasValue || GueltigBis.Value.Date >= datum.Date);
    }
}

public partial class Artikel
{
    public string ArtikelId { get; set; } = string.Empty;
    public string Bezeichnung { get; set; } = string.Empty;
    public string Status { get; set; } = "A";
    public string VerpackungEinheit { get; set; } = string.Empty;
    public string Masseinheit { get; set; } = string.Empty;
    public double PreisEinkauf { get; set; }
    public string SteuerId { get; set; } = string.Empty;
    public string ArtikelgruppeId { get; set; } = string.Empty;
    public string ArtikelSubkatId { get; set; } = string.Empty;
    public byte[] Bild { get; set; } = Array.Empty<byte>();
    public byte[] Factsheet { get; set; } = Array.Empty<byte>();
    public List<ArtikelPreis> Preise { get; set; } = new();

    /// <summary>
    /// The price of a customer group valid on the date; of several valid rows the one with the
    /// latest GueltigVon wins; none gives 0.
    /// </summary>
    public double PreisPer(string kdgrpId, DateTime datum)
    {
        return Preise
            .Where(p => p.KdgrpId == kdgrpId && p.IstGueltig(datum))
            .OrderByDescending(p => p.GueltigVon)
            .Select(p => p.Preis)
            .FirstOrDefault();
    }
}

/// <summary>A text of the user interface in one language (C7TranslationEntry).</summary>
public partial class Uebersetzung
{
    public string SprachCode { get; set; } = string.Empty;
    public string Pagename { get; set; } = string.Empty;
    public string Key { get; set; } = string.Empty;
    public string Text { get; set; } = string.Empty;

    public C7TranslationEntry ToProto() => new() { Pagename = Pagename, Key = Key, Text = Text };
}
