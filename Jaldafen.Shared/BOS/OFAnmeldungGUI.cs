/*
 * Maps a registration between the gRPC message OFAnmeldung and OFAnmeldungGUI, the object the form
 * binds to. ConvertToGUI copies each field, turns the Timestamp into a DateTime through DateMgr
 * and builds InteressiertAn from the group names. ConvertToProto goes the other way and replaces
 * null strings with empty ones, because protobuf string setters throw on null. Neither method
 * reads the instance it is called on, so any instance, even a fresh one, can do the conversion.
 */
using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Shared.BOS;

/// <summary>
/// A visitor's registration as a new customer. The registration form checks its fields itself
/// (Anmeldung's EditContext handlers), so no validation attributes here.
/// </summary>
public class OFAnmeldungGUI
{
    public int Id { get; set; } = 0;
    /// <summary>
    /// 1900-01-01 is also what DateMgr.ConvertToDateTime returns for a missing Timestamp, so a
    /// fresh object and an undated message carry the same date. ConvertToProto still sends that
    /// date as a real Timestamp, not as an absent one.
    /// </summary>
    public DateTime Datum { get; set; } = new DateTime(1900, 01, 01);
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
    /// <summary>The product lines the visitor is interested in.</summary>
    public IEnumerable<OFArtikelgruppe> ArtikelGruppen { get; set; } = new List<OFArtikelgruppe>();
    /// <summary>The names of ArtikelGruppen, comma separated, as ConvertToGUI sets them.</summary>
    public string InteressiertAn { get; set; } = string.Empty;

    /// <summary>
    /// anm must not be null. Example: groups with Bezeichnung "A" and "B" give InteressiertAn "A,
    /// B"; a message with no groups gives an empty string.
    /// </summary>
    public OFAnmeldungGUI ConvertToGUI(OFAnmeldung anm)
    {
        // ToList copies the repeated field into a new list, so adding to or removing from the
        // message's groups afterwards does not change this object. The group objects themselves
        // are the same instances in both.
        return new OFAnmeldungGUI
        {
            Id = anm.Id,
            Datum = DateMgr.ConvertToDateTime(anm.Datum),
            Login = anm.Login,
            UserName = anm.UserName,
            Vorname = anm.Vorname,
            SprachCode = anm.SprachCode,
            UserTelefon = anm.UserTelefon,
            UserMobile = anm.UserMobile,
            Firma = anm.Firma,
            Adresse1 = anm.Adresse1,
            Adresse2 = anm.Adresse2,
            Adresse3 = anm.Adresse3,
            Land = anm.Land,
            Plz = anm.Plz,
            Ort = anm.Ort,
            Ansprechperson = anm.Ansprechperson,
            Telefon = anm.Telefon,
            Mobile = anm.Mobile,
            Email = anm.Email,
            Webpage = anm.Webpage,
            Mwstnummer = anm.Mwstnummer,
            Uid = anm.Uid,
            ArtikelGruppen = anm.ArtikelGruppen.ToList(),
            InteressiertAn = string.Join(", ", anm.ArtikelGruppen.Select(g => g.Bezeichnung))
        };
    }

    /// <summary>InteressiertAn is not sent; the groups go as they are.</summary>
    public OFAnmeldung ConvertToProto(OFAnmeldungGUI anm)
    {
        // Datum needs no null guard because it is a non-nullable DateTime. ConvertToTimestamp only
        // relabels its Kind as Utc without shifting the clock, so a local 14:00 is sent as 14:00
        // UTC.
        var proto = new OFAnmeldung
        {
            Id = anm.Id,
            Datum = DateMgr.ConvertToTimestamp(anm.Datum),
            Login = anm.Login ?? string.Empty,
            UserName = anm.UserName ?? string.Empty,
            Vorname = anm.Vorname ?? string.Empty,
            SprachCode = anm.SprachCode ?? string.Empty,
            UserTelefon = anm.UserTelefon ?? string.Empty,
            UserMobile = anm.UserMobile ?? string.Empty,
            Firma = anm.Firma ?? string.Empty,
            Adresse1 = anm.Adresse1 ?? string.Empty,
            Adresse2 = anm.Adresse2 ?? string.Empty,
            Adresse3 = anm.Adresse3 ?? string.Empty,
            Land = anm.Land ?? string.Empty,
            Plz = anm.Plz ?? string.Empty,
            Ort = anm.Ort ?? string.Empty,
            Ansprechperson = anm.Ansprechperson ?? string.Empty,
            Telefon = anm.Telefon ?? string.Empty,
            Mobile = anm.Mobile ?? string.Empty,
            Email = anm.Email ?? string.Empty,
            Webpage = anm.Webpage ?? string.Empty,
            Mwstnummer = anm.Mwstnummer ?? string.Empty,
            Uid = anm.Uid ?? string.Empty
        };
        // A repeated field has no setter, so the groups are appended after construction; a null
        // ArtikelGruppen adds nothing. InteressiertAn is not read here, so editing it never
        // changes what is sent.
        proto.ArtikelGruppen.AddRange(anm.ArtikelGruppen ?? Enumerable.Empty<OFArtikelgruppe>());
        return proto;
    }
}
