// Stand-in for the Jaldafen backend (the real backend is not part of this repo).
// Area users and registrations: the stored registrations and the conversions between the
// stored users and the contract's OFUser.
using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Server;

public partial class Benutzer
{
    /// <summary>The user as OFUser, with the product lines of its ArtikelGruppen.</summary>
    public OFUser ToProto(IEnumerable<Artikelgruppe> gruppen)
    {
        var u = new OFUser
        {
            UserId = UserId, Login = Login, UserName = Name, Vorname = Vorname, SprachCode = SprachCode,
            Active = Active, KundeId = KundeId, UserTelefon = UserTelefon, UserMobile = UserMobile,
            Kunde = Kunde, Sachbearbeiter = Sachbearbeiter, Administrator = Administrator,
            Kundenname = Kundenname, Adresse1 = Adresse1, Adresse2 = Adresse2, Adresse3 = Adresse3,
            Land = Land, Plz = Plz, Ort = Ort, Ansprechperson = Ansprechperson, KdgrpId = KdgrpId,
            Telefon = Telefon, Mobile = Mobile, Email = Email, Webpage = Webpage, Mwstnummer = Mwstnummer,
            Bemerkung = Bemerkung, Anrede = Anrede, HelloMsg = HelloMsg, Uid = Uid, DebiNbr = DebiNbr
        };
        u.ArtikelGruppen.AddRange(gruppen.Where(g => ArtikelGruppen.Contains(g.Id)).Select(g => g.ToProto()));
        return u;
    }

    /// <summary>
    /// Takes over the fields of an OFUser the page edits; UserId, Login, the password and the
    /// article groups (they have their own call) stay.
    /// </summary>
    public void Uebernehmen(OFUser u)
    {
        Name = u.UserName; Vorname = u.Vorname; SprachCode = u.SprachCode; Active = u.Active;
        KundeId = u.KundeId; UserTelefon = u.UserTelefon; UserMobile = u.UserMobile;
        Kunde = u.Kunde; Sachbearbeiter = u.Sachbearbeiter; Administrator = u.Administrator;
        Kundenname = u.Kundenname; Adresse1 = u.Adresse1; Adresse2 = u.Adresse2; Adresse3 = u.Adresse3;
        Land = u.Land; Plz = u.Plz; Ort = u.Ort; Ansprechperson = u.Ansprechperson; KdgrpId = u.KdgrpId;
        Telefon = u.Telefon; Mobile = u.Mobile; Email = u.Email; Webpage = u.Webpage; Mwstnummer = u.Mwstnummer;
        Bemerkung = u.Bemerkung; Anrede = u.Anrede; HelloMsg = u.HelloMsg; Uid = u.Uid; DebiNbr = u.DebiNbr;
    }
}

/// <summary>A visitor's registration as a new customer, open until taken over or deleted.</summary>
public partial class Anmeldung
{
    public int Id { get; set; }
    public DateTime Datum { get; set; }
    public string Login { get; set; } = string.Empty;
    public string UserName { get; set; } = string.Empty;
    public string Vorname { get; set; } = string.Empty;
    public string SprachCode { get; set; } = string.Empty;
    public string UserTelefon { get; set; } = string.Empty;
    public string UserMobile { get; set; } = string.Empty;
    public string Firma { get; set; } = string.Empty;
    public string Adresse1 { get; set; } = string.Empty;
    public string Adresse2 { get; set; } = string.Empty;
    public string Adresse3 { get; set; } = string.Empty;
    public string Land { get; set; } = string.Empty;
    public string Plz { get; set; } = string.Empty;
    public string Ort { get; set; } = string.Empty;
    public string Ansprechperson { get; set; } = string.Empty;
    public string Telefon { get; set; } = string.Empty;
    public string Mobile { get; set; } = string.Empty;
    public string Email { get; set; } = string.Empty;
    public string Webpage { get; set; } = string.Empty;
    public string Mwstnummer { get; set; } = string.Empty;
    public string Uid { get; set; } = string.Empty;
    /// <summary>Ids of the product lines the visitor is interested in.</summary>
    public List<string> ArtikelGruppen { get; set; } = new();

    public static Anmeldung AusProto(OFAnmeldung a) => new()
    {
        Login = a.Login.Trim(), UserName = a.UserName, Vorname = a.Vorname, SprachCode = a.SprachCode,
        UserTelefon = a.UserTelefon, UserMobile = a.UserMobile, Firma = a.Firma, Adresse1 = a.Adresse1,
        Adresse2 = a.Adresse2, Adresse3 = a.Adresse3, Land = a.Land, Plz = a.Plz, Ort = a.Ort,
        Ansprechperson = a.Ansprechperson, Telefon = a.Telefon, Mobile = a.Mobile, Email = a.Email,
        Webpage = a.Webpage, Mwstnummer = a.Mwstnummer, Uid = a.Uid,
        ArtikelGruppen = a.ArtikelGruppen.Select(g => g.Id).Distinct().ToList()
    };

    public OFAnmeldung ToProto(IEnumerable<Artikelgruppe> gruppen)
    {
        var a = new OFAnmeldung
        {
            Id = Id, Datum = DateMgr.ConvertToTimestamp(Datum), Login = Login, UserName = UserName, Vorname = Vorname,
            SprachCode = SprachCode, UserTelefon = UserTelefon, UserMobile = UserMobile, Firma = Firma,
            Adresse1 = Adresse1, Adresse2 = Adresse2, Adresse3 = Adresse3, Land = Land, Plz = Plz, Ort = Ort,
            Ansprechperson = Ansprechperson, Telefon = Telefon, Mobile = Mobile, Email = Email,
            Webpage = Webpage, Mwstnummer = Mwstnummer, Uid = Uid
        };
        a.ArtikelGruppen.AddRange(gruppen.Where(g => ArtikelGruppen.Contains(g.Id)).Select(g => g.ToProto()));
        return a;
    }

    /// <summary>The customer user this registration becomes (without password).</summary>
    public Benutzer ZuKunde(int userId, string kundeId, int debiNbr, string kdgrpId) => new()
    {
        UserId = userId, Login = Login, Name = UserName, Vorname = Vorname, SprachCode = SprachCode,
        Active = true, Kunde = true, UserTelefon = UserTelefon, UserMobile = UserMobile, Email = Email,
        KundeId = kundeId, DebiNbr = debiNbr, KdgrpId = kdgrpId, Kundenname = Firma,
        Adresse1 = Adresse1, Adresse2 = Adresse2, Adresse3 = Adresse3, Land = Land, Plz = Plz, Ort = Ort,
        Ansprechperson = Ansprechperson, Telefon = Telefon, Mobile = Mobile, Webpage = Webpage,
        Mwstnummer = Mwstnummer, Uid = Uid, ArtikelGruppen = ArtikelGruppen.ToList()
    };
}
