/*
 * Renders one checkbox labelled Excel inside a form layout and keeps its state in the public Excel
 * property, which the component reads and writes through a two-way binding.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Jaldafen.Client.Helper;
using OfosProto;

namespace Jaldafen.Client.Pages.Components;

public class ArtikellisteSelComp : JaldafenComponentBase
{
  #region Page properties
  

   

  /// <summary>
  /// Starts false and is written by the checkbox's CheckedChanged callback; being public, it can be
  /// read by code holding this component.
  /// </summary>
  public bool Excel { get; set; } = false;


  

  #endregion

  #region Methods

  #region Constructor

  public ArtikellisteSelComp()
    : base("ArtikellisteSelComp")
  {
    // Constructor

  }

  #endregion


  #region Eventhandling

  #endregion


  #region Methods

  #endregion
  #endregion

  #region Layout

  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    builder.AddMarkupContent(0, "<link rel=\"stylesheet\" href=\"/css/c7.css\">\r\n\r\n");

    builder.OpenElement(1, "div");
    builder.AddAttribute(2, "class", "d-flex flex-fill pt-1 pb-2 w-100");

    builder.OpenComponent<DxFormLayout>(3);
    builder.AddComponentParameter(4, "CssClass", "w-100");
    builder.AddAttribute(5, "ChildContent", (RenderFragment)(layout =>
    {
      layout.OpenComponent<DxFormLayoutItem>(6);
      layout.AddComponentParameter(7, "Caption", Translator.Translate(PageName, "TXT_EXCEL", " Excel:"));
      layout.AddComponentParameter(8, "CaptionPosition", CaptionPosition.Horizontal);
      layout.AddComponentParameter(9, "CssClass", "c7_popuprand");
      layout.AddComponentParameter(10, "ColSpanMd", 12);
      // The layout item's context parameter is not used; the item content is the checkbox alone.
      layout.AddAttribute(11, "Template", (RenderFragment<object>)(context => item =>
      {
        item.OpenComponent<DxCheckBox<bool>>(12);
        // Checked, CheckedChanged and CheckedExpression together form the two-way binding to
        // Excel, the same pattern that @bind-Checked produces in Razor markup.
        item.AddComponentParameter(13, "Checked", Excel);
        item.AddComponentParameter(14, "CheckedChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { Excel = value; }));
        item.AddComponentParameter(15, "CheckedExpression", (Expression<Func<bool>>)(() => Excel));
        item.CloseComponent();
      }));
      layout.CloseComponent();
    }));
    builder.CloseComponent();

    builder.CloseElement();
  }

  #endregion
}
