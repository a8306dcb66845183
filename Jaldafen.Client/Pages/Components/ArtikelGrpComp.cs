/*
 * Shows a tag box for picking the user's article groups from the full list in
 * _AppDataManager.Artikelgruppen. On each parameter update the selection is reset to a copy of
 * Benutzer.ArtikelGruppen. Edits in the tag box replace ActualArtikelGruppen only, and the shown
 * code writes nothing back to Benutzer.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Jaldafen.Client.Helper;
using OfosProto;






namespace Jaldafen.Client.Pages.Components;

public class ArtikelGrpComp : JaldafenComponentBase
{
  #region Page properties
 
  [Parameter]
  public OFUser Benutzer { get; set; } = new OFUser();



  /// <summary>
  /// Current tag box selection; ValuesChanged replaces it as a whole.
  /// </summary>
  public IEnumerable<OFArtikelgruppe> ActualArtikelGruppen { get; set; } = new List<OFArtikelgruppe>();



  #endregion

  #region Methods

  #region Constructor

  public ArtikelGrpComp()
    : base("ArtikelGrpComp")
  {
    // Constructor

  }

  #endregion


  #region Eventhandling

  #endregion


  #region Methods

  protected override void OnJaldafenInitialized()
  {
  }

  protected override void OnParametersSet()
  {
    // ToList makes a separate list, so the tag box never works on Benutzer's own collection. Every
    // parameter update, even with the same Benutzer, resets the selection to Benutzer's groups.
    ActualArtikelGruppen = Benutzer.ArtikelGruppen.ToList();
    StateHasChanged();
  }

  #endregion
  #endregion

  #region Layout

  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    builder.AddMarkupContent(0, "<link rel=\"stylesheet\" href=\"/css/c7.css\">\r\n\r\n");

    builder.OpenElement(1, "div");
    builder.AddAttribute(2, "class", "d-flex flex-fill pt-1 pb-2 w-100");
    builder.AddAttribute(3, "style", "font-family: 'Assistant',sans-serif !important;");

    builder.OpenComponent<DxFormLayout>(4);
    builder.AddComponentParameter(5, "CssClass", "w-100");
    builder.AddComponentParameter(6, "SizeMode", SizeMode.Large);
    builder.AddAttribute(7, "ChildContent", (RenderFragment)(layout =>
    {
      layout.OpenComponent<DxFormLayoutItem>(8);
      layout.AddComponentParameter(9, "Caption", Translator.Translate(PageName, "TXT_LOGIN", "Artikelgruppen"));
      layout.AddComponentParameter(10, "CaptionPosition", CaptionPosition.Horizontal);
      layout.AddComponentParameter(11, "ColSpanMd", 12);
      layout.AddAttribute(12, "ChildContent", (RenderFragment<object>)(context => item =>
      {
        item.OpenComponent<DxTagBox<OFArtikelgruppe, OFArtikelgruppe>>(13);
        item.AddComponentParameter(14, "InputId", "artgrp_lbl");
        item.AddComponentParameter(15, "Data", _AppDataManager.Artikelgruppen);
        item.AddComponentParameter(16, "TextFieldName", "Bezeichnung");
        item.AddComponentParameter(17, "NullText", "Produktlinie auswählen ...");
        item.AddComponentParameter(18, "tabindex", "22");
        // With custom tags off, only groups from Data can be selected.
        item.AddComponentParameter(19, "AllowCustomTags", false);
        item.AddComponentParameter(20, "Values", ActualArtikelGruppen);
        // ValuesChanged together with ValuesExpression completes the two-way binding on
        // ActualArtikelGruppen.
        item.AddComponentParameter(21, "ValuesChanged", EventCallback.Factory.Create<IEnumerable<OFArtikelgruppe>>(this,
          (IEnumerable<OFArtikelgruppe> values) => { ActualArtikelGruppen = values; }));
        item.AddComponentParameter(22, "ValuesExpression", (Expression<Func<IEnumerable<OFArtikelgruppe>>>)(() => ActualArtikelGruppen));
        item.CloseComponent();
      }));
      layout.CloseComponent();
    }));
    builder.CloseComponent();

    builder.CloseElement();
  }

  #endregion
}
