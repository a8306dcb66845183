/*
 * Holds one client's shared state: the signed-in user and their roles, mail settings, the shopping
 * cart, current selections and the lookup lists that pages bind to. Some lists (statuses,
 * languages, contact types) are built in code on first read. Others (countries, groups, tax codes,
 * tax rates, discounts) stay unset until other code assigns them. Tax rates and customer discounts
 * are looked up by date through GetSteuersatz, GetKundenRabatt and HasKundeRabatt. No setter
 * raises OnChanged, so code that changes values must call NotifyDataChanged afterwards for
 * subscribers to react.
 */
using Jaldafen.Shared.BOS;
using OfosProto;

namespace Jaldafen.Client.Services;

public class AppData
{

    /// <summary>
    /// Subscribers are only told of changes when NotifyDataChanged is called; if nobody has
    /// subscribed, the null-conditional call does nothing.
    /// </summary>
    public event Action? OnChanged;
    public void NotifyDataChanged() => OnChanged?.Invoke();

    private string _ActualMandant = "DN";
    public string ActualMandant { get => _ActualMandant; set => _ActualMandant = value; }
    private bool _Angemeldet = false;
    public bool Angemeldet { get => _Angemeldet; set => _Angemeldet = value; }
    private string _ActualLogin = string.Empty;
    public string ActualLogin { get => _ActualLogin; set => _ActualLogin = value; }
    private string _ActualPassword = string.Empty;
    public string ActualPassword { get => _ActualPassword; set => _ActualPassword = value; }
    private string _C7Token = string.Empty;
    public string C7Token { get => _C7Token; set => _C7Token = value; }
    private int _UserId = 0;
    public int ActualUserId { get => _UserId; set => _UserId = value; }
    private string _UserVorname = string.Empty;
    public string UserVorname { get => _UserVorname; set => _UserVorname = value; }
    private string _UserNachname = string.Empty;
    public string UserNachname { get => _UserNachname; set => _UserNachname = value; }
    private string _UserTelefon = string.Empty;
    public string UserTelefon { get => _UserTelefon; set => _UserTelefon = value; }
    private string _Mobile = string.Empty;
    public string UserMobile { get => _Mobile; set => _Mobile = value; }
    public string SmtpHost { get; set; } = string.Empty;
    public int SmtpPort { get; set; }
    public bool MailSsl { get; set; }
    public string MailPassword { get; set; } = string.Empty;
    public string EmailSender { get; set; } = string.Empty;
    public string SenderFriendlyname { get; set; } = string.Empty;

    private C7Sprache? _SelectedSprache;
    /// <summary>
    /// On first read, and again after it has been set to null, this returns a new German ("de-CH")
    /// entry. That entry is a separate object from the one in Sprachen.
    /// </summary>
    public C7Sprache SelectedSprache 
    { 
        get
        {
            if (_SelectedSprache == null) 
            {
                _SelectedSprache = new C7Sprache();
                _SelectedSprache.Id = "de-CH";
                _SelectedSprache.Bezeichnung = "Deutsch";
            }
            return _SelectedSprache;
        }
        set => _SelectedSprache = value; 
    }

    private bool _UserActive = true;
    public bool UserActive { get => _UserActive; set => _UserActive = value; }
    private bool _UserKunde = false;
    public bool UserKunde { get => _UserKunde; set => _UserKunde = value; }
    private bool _UserSachbearbeiter = false;
    public bool UserSachbearbeiter { get => _UserSachbearbeiter; set => _UserSachbearbeiter = value; }
    private bool _UserAdministrator = false;
    public bool UserAdministrator { get => _UserAdministrator; set => _UserAdministrator = value; }
    private string _UserKundeId = string.Empty;
    public string UserKundeId { get => _UserKundeId; set => _UserKundeId = value; }
    private string _Kundengruppe = string.Empty;
    public string Kundengruppe { get => _Kundengruppe; set => _Kundengruppe = value; }
    private string _KundenName = string.Empty;
    public string KundenName { get => _KundenName; set => _KundenName = value; }
    private string _HelloMsg = string.Empty;
    public string HelloMsg { get => _HelloMsg; set => _HelloMsg = value; }

    /// <summary>
    /// The cart starts empty, so HasWarenkorbEntries and WarenkorbMsg work before anything is
    /// added. Assigning null through the setter would make both throw.
    /// </summary>
    private List<OFBestellungGUI> _Warenkorb = new List<OFBestellungGUI>();
    public List<OFBestellungGUI> Warenkorb { get => _Warenkorb; set => _Warenkorb = value; }

    public bool HasWarenkorbEntries
    {
        get
        {
            if (this.Warenkorb.Count > 0) return true;
            return false;
        }
    }

    /// <summary>
    /// Picks the wording by count: 0 gives an empty string, 1 gives "Ihr Warenkorb enthält 1
    /// Bestellung.", and 3 gives "... 3 Bestellungen.".
    /// </summary>
    public string WarenkorbMsg
    {
        get
        {
            if (this.Warenkorb.Count > 0)
            {
                if (this.Warenkorb.Count > 1)
                {
                    return string.Format("Ihr Warenkorb enthält {0} Bestellungen.", this.Warenkorb.Count);
                }
                else
                {
                    return string.Format("Ihr Warenkorb enthält {0} Bestellung.", this.Warenkorb.Count);
                }
            }
            else
            {
                return string.Empty;
            }
        }
    }

    public OFArtikelStammItemGUI? SelectedArtikel { get; set; }

    public OFUser? SelectedKunde { get; set; }

    private List<OFArtikelStatus>? _ArtikelStati;
    /// <summary>
    /// Built once on first read; later reads return the same list, so anything a caller adds stays
    /// for the rest of the session. There is no setter, so these two entries are always the
    /// starting content.
    /// </summary>
    public List<OFArtikelStatus> ArtikelStati 
    {
        get
        {
            if (this._ArtikelStati == null)
            {
                _ArtikelStati = new List<OFArtikelStatus>();
                _ArtikelStati.Add(new OFArtikelStatus() { Id = "A", Bezeichnung = "aktiv" });
                _ArtikelStati.Add(new OFArtikelStatus() { Id = "P", Bezeichnung = "inaktiv" });
            }
            return _ArtikelStati;
        }
    }

    /// <summary>
    /// Returns the same list typed as IEnumerable for binding; it does not copy it.
    /// </summary>
    public IEnumerable<OFArtikelStatus> ArtikelStatiSource
    {
        get
        {
            return this.ArtikelStati;
        }
    }


    private List<C7Sprache>? _Sprachen;
    /// <summary>
    /// Filled with German and French on first read. Assigning null makes the next read rebuild
    /// these two defaults.
    /// </summary>
    public List<C7Sprache> Sprachen
    {
        get
        {
            if (this._Sprachen == null)
            {
                _Sprachen = new List<C7Sprache>();
                _Sprachen.Add(new C7Sprache() { Id = "de-CH", Bezeichnung = "Deutsch" });
                _Sprachen.Add(new C7Sprache() { Id = "fr-CH", Bezeichnung = "Französisch" });
            }
            return _Sprachen;
        }
        set => _Sprachen = value;
    }
    public IEnumerable<C7Sprache> SprachenDataSource
    {
        get
        {
            return this.Sprachen;
        }
    }

    private List<C7Land>? _Laender;
    /// <summary>
    /// Stays null until other code assigns it, and LaenderDataSource passes that null through as
    /// is.
    /// </summary>
    public List<C7Land> Laender { get => _Laender; set => _Laender = value; }
    public IEnumerable<C7Land> LaenderDataSource
    {
        get
        {
            return this.Laender;
        }
    }

    private OFArtikelgruppe? _SelectedArtikelGruppe;
    public OFArtikelgruppe SelectedArtikelGruppe { get => _SelectedArtikelGruppe; set => _SelectedArtikelGruppe = value; }
    public OFArtikelgruppe SelectedArtikelGruppeTransl { get; set; } = new OFArtikelgruppe();
    public OFArtikelSubgruppe SelectedArtikelSubGruppeTransl { get; set; } = new OFArtikelSubgruppe();

    private List<OFArtikelgruppe>? _Artikelgruppen;
    public List<OFArtikelgruppe> Artikelgruppen { get=>_Artikelgruppen; set=>_Artikelgruppen=value; }
    public IEnumerable<OFArtikelgruppe> ArtikelgruppenDataSource
    {
        get
        {
            return this.Artikelgruppen;
        }
    }

    private List<OFArtikelSubgruppe>? _ArtikelSubgruppen;
    public List<OFArtikelSubgruppe>? ArtikelSubgruppen { get=>_ArtikelSubgruppen; set=>_ArtikelSubgruppen=value; }
    public IEnumerable<OFArtikelSubgruppe> ArtikelSubgruppenDataSource
    {
        get
        {
            return this.ArtikelSubgruppen;
        }
    }

    /// <summary>
    /// Returns the subgroups whose ArtikelKatId equals the given id and whose Status is "A", the
    /// active code in ArtikelStati. If ArtikelSubgruppen is unset, or nothing matches, the result
    /// is an empty list, never null.
    /// </summary>
    public List<OFArtikelSubgruppe> GetArtikelSubkategorien(string artikelKatId)
    {
        List<OFArtikelSubgruppe>? retVal = new List<OFArtikelSubgruppe>();
        if (this.ArtikelSubgruppen != null)
        {
            retVal = this.ArtikelSubgruppen.FindAll(item => item.ArtikelKatId == artikelKatId && item.Status == "A");
            if (retVal == null)
            {
                retVal = new List<OFArtikelSubgruppe>();
            }
        }
        return retVal;
    }

    private List<OFKundengruppe>? _Kundengruppen;
    public List<OFKundengruppe>? Kundengruppen { get => _Kundengruppen; set => _Kundengruppen = value; }
    public IEnumerable<OFKundengruppe> KundengruppenDataSource
    {
        get
        {
            return this.Kundengruppen;
        }
    }

    private List<OFKontaktart>? _Kontaktarten;
    /// <summary>
    /// Built with four contact types on first read; assigning null makes the next read rebuild
    /// them.
    /// </summary>
    public List<OFKontaktart> Kontaktarten
    {
        get {
            if (this._Kontaktarten == null)
            {
                _Kontaktarten = new List<OFKontaktart>();
                _Kontaktarten.Add(new OFKontaktart() { Id = "T", Bezeichnung = "Telefon" });
                _Kontaktarten.Add(new OFKontaktart() { Id = "K", Bezeichnung = "Korrespondenz" });
                _Kontaktarten.Add(new OFKontaktart() { Id = "M", Bezeichnung = "Mail" });
                _Kontaktarten.Add(new OFKontaktart() { Id = "S", Bezeichnung = "Sonstiges" });
            }
            return _Kontaktarten;
        }
        set => _Kontaktarten=value; 
    }
    public IEnumerable<OFKontaktart> KontaktartenDataSource
    {
        get
        {
            return this.Kontaktarten;
        }
    }

    private List<OFSteuerCode>? _SteuerCodes;
    public List<OFSteuerCode>? SteuerCodes { get=>_SteuerCodes; set=>_SteuerCodes=value; }
    public IEnumerable<OFSteuerCode> SteuerCodeDataSource
    {
        get
        {
            return this.SteuerCodes;
        }
    }

    private List<OFSteuerSatzGUI>? _SteuerSaetze;
    /// <summary>
    /// The getter suppresses the nullable warning, so this can return null until a list is
    /// assigned; GetSteuersatz checks for that.
    /// </summary>
    public List<OFSteuerSatzGUI> SteuerSaetze { get => _SteuerSaetze!; set => _SteuerSaetze = value; }
    public IEnumerable<OFSteuerSatzGUI> SteuerSaetzeDataSource
    {
        get
        {
            return this.SteuerSaetze;
        }
    }
    /// <summary>
    /// Takes the rates with this SteuerId in list order and returns the first whose validity range
    /// includes per, counting both ends. A missing GueltigBis counts as open-ended. Example: rate A
    /// is valid from day 1 to day 10 and rate B from day 11 with no end. For per on day 12, A fails
    /// its upper bound and B is returned. If nothing matches, the result is a new, empty
    /// OFSteuerSatzGUI, not null.
    /// </summary>
    public OFSteuerSatzGUI GetSteuersatz(string code, DateTime per)
    {
        OFSteuerSatzGUI? retVal = new OFSteuerSatzGUI();
        if (this.SteuerSaetze != null)
        {
            List<OFSteuerSatzGUI>? found = this.SteuerSaetze.FindAll(item => item.SteuerId == code);
            if (found == null) return retVal;
            foreach (OFSteuerSatzGUI item in found)
            {
                // A far-future end date lets an open-ended rate pass the same upper-bound
                // comparison as a dated one.
                DateTime gTo = new DateTime(2200,12,31);
                if (item.GueltigBis != null)
                {
                    gTo = Convert.ToDateTime(item.GueltigBis);
                }
                // When ranges overlap, the entry earlier in the list wins because the loop stops
                // at the first match.
                if (per >= item.GueltigVon && per <= gTo)
                {
                    retVal = item;
                    break;
                }
            }
        }
        return retVal;
    }

    private List<OFArtikelgruppe>? _KundenArtikelGruppen = new List<OFArtikelgruppe>();
    public List<OFArtikelgruppe> KundenArtikelGruppen { get => _KundenArtikelGruppen; set => _KundenArtikelGruppen = value; }
    public IEnumerable<OFArtikelgruppe> KundenArtikelGruppenDataSource
    {
        get
        {
            return this.KundenArtikelGruppen;
        }
    }

    private List<OFRabattGUI>? _KundenRabatte;
    /// <summary>
    /// Like SteuerSaetze, this can return null until it is assigned; GetKundenRabatt returns early
    /// in that case.
    /// </summary>
    public List<OFRabattGUI> KundenRabatte { get => _KundenRabatte!; set => _KundenRabatte = value; }
    public IEnumerable<OFRabattGUI> KundenRabatteDataSource
    {
        get
        {
            return this.KundenRabatte;
        }
    }
    /// <summary>
    /// Scans all discounts in list order and returns the first whose GueltigVon to GueltigBis range
    /// includes per, counting both ends; a missing GueltigBis never expires. If there is no match,
    /// or no list, it returns a new, empty OFRabattGUI.
    /// </summary>
    public OFRabattGUI GetKundenRabatt(DateTime per)
    {
        OFRabattGUI retVal = new OFRabattGUI();
        if (this.KundenRabatte == null) return retVal;
        foreach (OFRabattGUI item in this.KundenRabatte)
        {
            DateTime gTo = new DateTime(2200, 12, 31);
            if (item.GueltigBis != null)
            {
                gTo = Convert.ToDateTime(item.GueltigBis);
            }
            if (per >= item.GueltigVon && per <= gTo)
            {
                retVal = item;
                break;
            }
        }
        return retVal;
    }

    /// <summary>
    /// The out values are zero and empty before lookup, and take the text and percent of the
    /// discount GetKundenRabatt finds; its empty stand-in for no discount counts as none.
    /// </summary>
    public bool HasKundeRabatt(DateTime per, out string rabattText, out decimal prozent)
    {
        bool retVal = false;
        rabattText = string.Empty;
        prozent = 0.0m;
        OFRabattGUI rab = this.GetKundenRabatt(per);
        // A null list makes the null-conditional compare null with true, which gives false, so the
        // out values keep their zero and empty defaults.
        if (this.KundenRabatte?.Contains(rab) == true)
        {
            retVal = true;
            rabattText = rab.Bezeichnung;
            prozent = rab.Prozent;
        }
        return retVal;
    }

    List<OFBestellStatus>? _BestellStati;
    /// <summary>
    /// Four order statuses are created on first read; with no setter, the backing field is never
    /// null after that first read.
    /// </summary>
    public List<OFBestellStatus>? BestellStati
    {
        get
        {
            if (this._BestellStati == null)
            {
                _BestellStati = new List<OFBestellStatus>();
                _BestellStati.Add(new OFBestellStatus() { Id = "B", Bezeichnung = "bestellt" });
                _BestellStati.Add(new OFBestellStatus() { Id = "A", Bezeichnung = "in Bearbeitung" });
                _BestellStati.Add(new OFBestellStatus() { Id = "G", Bezeichnung = "geliefert" });
                _BestellStati.Add(new OFBestellStatus() { Id = "F", Bezeichnung = "fakturiert" });
            }
            return _BestellStati;
        }
    }
    public IEnumerable<OFBestellStatus> BestellStatiSource
    {
        get
        {
            return this.BestellStati;
        }
    }

    /// <summary>
    /// Defaults to 5 MB until it is overwritten.
    /// </summary>
    public int MaxUploadFileSizeInMB { get; set; } = 5;

    public bool ValidateEmail(string email)
    {
        if (string.IsNullOrEmpty(email)) return false;
        if (!email.Contains("@")) return false;
        if (!email.Contains(".")) return false;
        return true;
    }



}
