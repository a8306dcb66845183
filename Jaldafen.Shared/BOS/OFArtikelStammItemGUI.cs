/*
 * Converts an article master record between the OfosProto OFArtikelStammItem type and a UI model
 * with decimal prices, including its translations, taxes and prices. Scalar fields are copied one
 * to one. Each tax and price element goes through one OFArtikelSteuerGUI or OFArtikelPreisGUI
 * converter instance, while translations pass across as they are. Neither direction touches Bild
 * or Factsheet, so after ConvertToGUI both stay null and only HasBild and HasFactsheet carry over.
 */
using Jaldafen.Shared.Helper;
using OfosProto;

namespace Jaldafen.Shared.BOS;
public class OFArtikelStammItemGUI
{
    public string ArtikelId { get; set; } = string.Empty;
    public string Bezeichnung { get; set; } = string.Empty;
    public string Status { get; set; } = string.Empty;
    public string VerpackungEinheit { get; set; } = string.Empty;
    public string Masseinheit { get; set; } = string.Empty;
    public decimal PreisEinkauf { get; set; } = 0.0m;
    public string SteuerId { get; set; } = string.Empty;
    public string ArtikelgruppeId { get; set; } = string.Empty;
    public string ArtikelgruppeBez { get; set; } = string.Empty;
    public string ArtikelSubkatId { get; set; } = string.Empty;
    public string ArtikelSubkatBez { get; set; } = string.Empty;
    public byte[]? Bild { get; set; } = null;
    public byte[]? Factsheet { get; set; } = null;
    public bool HasBild { get; set; } = false;
    public bool HasFactsheet { get; set; } = false;
    public string Konto { get; set; } = string.Empty;
    public string KostenArt { get; set; } = string.Empty;
    public string KostenStelle { get; set; } = string.Empty;
    public string KostenTraeger { get; set; } = string.Empty;
    /// <summary>
    /// Holds OfosProto translation objects directly; unlike taxes and prices, translations have no
    /// GUI wrapper.
    /// </summary>
    public List<OFArtikelTranslation> ArtikelTranslations { get; set; } = new List<OFArtikelTranslation>();
    public List<OFArtikelSteuerGUI> ArtikelSteuern { get; set; } = new List<OFArtikelSteuerGUI>();
    public List<OFArtikelPreisGUI> ArtikelPreise { get; set; } = new List<OFArtikelPreisGUI>();

    /// <summary>
    /// Builds the new item from the scalar fields, then appends each child element in source order;
    /// the new item's lists start empty, so the result holds exactly the source's elements.
    /// </summary>
    public OFArtikelStammItemGUI ConvertToGUI(OFArtikelStammItem item)
    {
        // PreisEinkauf arrives as a double; Convert.ToDecimal keeps at most 15 significant digits
        // and throws OverflowException for NaN or values outside the decimal range.
        OFArtikelStammItemGUI guiItem = new OFArtikelStammItemGUI
        {
            ArtikelId = item.ArtikelId,
            Bezeichnung = item.Bezeichnung,
            Status = item.Status,
            VerpackungEinheit = item.VerpackungEinheit,
            Masseinheit = item.Masseinheit,
            PreisEinkauf = Convert.ToDecimal(item.PreisEinkauf),
            SteuerId = item.SteuerId,
            ArtikelgruppeId = item.ArtikelgruppeId,
            ArtikelgruppeBez = item.ArtikelgruppeBez,
            ArtikelSubkatId = item.ArtikelSubkatId,
            ArtikelSubkatBez = item.ArtikelSubkatBez,
            HasBild = item.HasBild,
            HasFactsheet = item.HasFactsheet,
            Konto = item.Konto,
            KostenArt = item.KostenArt,
            KostenStelle = item.KostenStelle,
            KostenTraeger = item.KostenTraeger
        };
        foreach (var trans in item.ArtikelTranslations)
        {
            guiItem.ArtikelTranslations.Add(trans);
        }
        // One converter is shared by the whole loop because ConvertToGUI reads only its argument
        // and never the instance's fields.
        OFArtikelSteuerGUI guiSteuer = new OFArtikelSteuerGUI();
        foreach (var steuer in item.ArtikelSteuern)
        {
            guiItem.ArtikelSteuern.Add(guiSteuer.ConvertToGUI(steuer));
        }
        OFArtikelPreisGUI guiPreis = new OFArtikelPreisGUI();
        foreach (var preis in item.ArtikelPreise)
        {
            guiItem.ArtikelPreise.Add(guiPreis.ConvertToGUI(preis));
        }
        return guiItem;
    }
    /// <summary>
    /// Mirrors ConvertToGUI; PreisEinkauf is cast to double, so a decimal such as 12.345m becomes
    /// the nearest double value.
    /// </summary>
    public OFArtikelStammItem ConvertToProto(OFArtikelStammItemGUI item)
    {
        OFArtikelStammItem protoItem = new OFArtikelStammItem
        {
            ArtikelId = item.ArtikelId,
            Bezeichnung = item.Bezeichnung,
            Status = item.Status,
            VerpackungEinheit = item.VerpackungEinheit,
            Masseinheit = item.Masseinheit,
            PreisEinkauf = (double)item.PreisEinkauf,
            SteuerId = item.SteuerId,
            ArtikelgruppeBez = item.ArtikelgruppeBez,
            ArtikelgruppeId = item.ArtikelgruppeId,
            ArtikelSubkatId = item.ArtikelSubkatId,
            ArtikelSubkatBez = item.ArtikelSubkatBez,
            HasBild = item.HasBild,
            HasFactsheet = item.HasFactsheet,
            Konto = item.Konto,
            KostenArt = item.KostenArt,
            KostenStelle = item.KostenStelle,
            KostenTraeger = item.KostenTraeger,
        };
        foreach (var trans in item.ArtikelTranslations)
        {
            protoItem.ArtikelTranslations.Add(trans);
        }
        // As in ConvertToGUI, the converter instance carries no state, so a single one handles
        // every tax element and a single one every price element.
        OFArtikelSteuerGUI guiSteuer = new OFArtikelSteuerGUI();
        foreach (var steuer in item.ArtikelSteuern)
        {
            protoItem.ArtikelSteuern.Add(guiSteuer.ConvertToProto(steuer));
        }
        OFArtikelPreisGUI guiPreis = new OFArtikelPreisGUI();
        foreach (var preis in item.ArtikelPreise)
        {
            protoItem.ArtikelPreise.Add(guiPreis.ConvertToProto(preis));
        }
        return protoItem;
    }
}
