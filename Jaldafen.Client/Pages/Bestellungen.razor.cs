/*
 * Admin-only Blazor page that loads orders from the Jaldafen service for a date range, shows them
 * in a DevExpress grid, and lets the user edit, delete, or download a PDF report for each one.
 * OnJaldafenInitialized redirects non-administrators and otherwise calls ReadBestellungen.
 * ReadBestellungen fills _BestellungenList, which BuildGrid hands to the grid. Grid save and
 * delete events call the service and then reload the whole list. The markup is built by hand:
 * BuildRenderTree calls BuildSeite, which calls BuildSuche and BuildGrid; BuildGrid in turn uses
 * BuildSpalten and BuildEditForm. The inherited ShowSpinner, ShowLoadingPanel and PopupVisible
 * flags decide what each render shows.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using DevExpress.Blazor;
using Jaldafen.Client.Helper;
using Jaldafen.Shared.BOS;
using Jaldafen.Shared.Helper;
using OfosProto;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Jaldafen.Client.Pages;

[Route("/Bestellungen")]
public class Bestellungen : JaldafenComponentBase

{
  /// <summary>
  /// Used by ReadReport to start the browser download of a report PDF.
  /// </summary>
  [Inject] private IJSRuntime _JSRuntime { get; set; }

  private bool NewMode { get; set; } = false;
  
  /// <summary>
  /// Sent as the NurOffene filter in every ReadBestellungRequest.
  /// </summary>
  public bool NurOffene { get; set; }
  #region "Properties"
  /// <summary>
  /// Data source of the grid. ReadBestellungen replaces the backing field directly instead of going
  /// through this setter.
  /// </summary>
  public List<OFKomplettBestellungGUI> BestellungenList
  {
    get => _BestellungenList;
    set
    {
      _BestellungenList = value;

    }
  }

  #endregion
  #region "Privates"
  private List<OFKomplettBestellungGUI> _BestellungenList = new List<OFKomplettBestellungGUI>();
  #endregion

  #region "Gui"
  /// <summary>
  /// The initial instance is overwritten by the component reference captured in BuildGrid once the
  /// grid has rendered.
  /// </summary>
  public IGrid Grid { get; set; } = new DxGrid();


  /// <summary>
  /// The default range covers the current calendar year: in year Y the search runs from 1.1.Y 00:00
  /// to 31.12.Y 00:00. Both values are midnight, because the constructor used here sets no time of
  /// day.
  /// </summary>
  public DateTime DatumVon { get; set; } = new DateTime(DateTime.Today.Year, 1, 1);
  public DateTime DatumBis { get; set; } = new DateTime(DateTime.Today.Year, 12, 31);
  public string SelectedKundeId { get; set; }="";

  #endregion


  #region "Konstruktoren"

  public Bestellungen() : base("Bestellungen")
  { 
   
  }
  #endregion

  #region Overrides
  /// <summary>
  /// Because this is async void, the base class cannot await it and the first render happens before
  /// the orders arrive. ReadBestellungen re-renders itself when it finishes, and it catches its own
  /// exceptions.
  /// </summary>
  protected override async void OnJaldafenInitialized()
  {
    // Non-administrators get a client-side redirect (forceLoad false), and no orders are requested
    // for them.
    if (!_AppDataManager.UserAdministrator)
    {
      _NavigationManager.NavigateTo("/LandingPage", forceLoad: false);
      return;
    }
    await ReadBestellungen();
  }

  /// <summary>
  /// Rendering is hand-written, so every sequence number must stay fixed and unique among the
  /// frames written into the same builder. BuildSeite and its helpers use 10 to 207, which is why
  /// the next markup here is numbered 208 and BuildPopup continues at 209.
  /// </summary>
  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    builder.AddMarkupContent(0, "<head><link href=\"/css/c7.css\" rel=\"stylesheet\"></head>\r\n\r\n");
    builder.OpenComponent<HeadContent>(1);
    // Adds a description meta tag through HeadContent, filled from PageDescription.
    builder.AddAttribute(2, "ChildContent", (RenderFragment)(head =>
    {
      head.OpenElement(3, "meta");
      head.AddAttribute(4, "name", "description");
      head.AddAttribute(5, "content", PageDescription);
      head.CloseElement();
    }));
    builder.CloseComponent();
    builder.AddMarkupContent(6, "\r\n\r\n");

    // The whole page body, including the search row and the grid, is built by BuildSeite as the
    // form layout's child content.
    builder.OpenComponent<DxFormLayout>(7);
    builder.AddComponentParameter(8, "ItemSizeMode", SizeMode.Medium);
    builder.AddAttribute(9, "ChildContent", (RenderFragment)BuildSeite);
    builder.CloseComponent();
    builder.AddMarkupContent(208, "\r\n\r\n");

    // The popup is rendered outside the form layout, so it is unaffected when BuildSeite shows
    // only the spinner.
    BuildPopup(builder);
  }

  #endregion
 
  #region "Events"
  /// <summary>
  /// It is async void and is wrapped in an EventCallback by BuildSuche. The callback finishes at
  /// the first await, and the re-render that follows shows the spinner. ReadBestellungen clears the
  /// spinner and renders again when the data arrives.
  /// </summary>
  protected async void OnSeekClicked(MouseEventArgs args)
  {

    ShowSpinner = true;
    await ReadBestellungen();

   

  }

  #endregion




  #region "Methoden"

  /// <summary>
  /// Builds the request from the token, the selected language, the date range (converted to
  /// timestamps by DateMgr) and the filters, then calls the service. On success the list is rebuilt
  /// from the response. On a failed response or an exception, the inherited ShowError receives the
  /// message and the previous list is left unchanged.
  /// </summary>
  private async Task ReadBestellungen()
  {
    ReadBestellungRequest request = new()
    {
      Token = _AppDataManager.C7Token,
      SprachCode = _AppDataManager.SelectedSprache.Id,
      DatumVon = DateMgr.ConvertToTimestamp(DatumVon),
      DatumBis = DateMgr.ConvertToTimestamp(DatumBis),
      NurOffene = NurOffene,
      KundeId = SelectedKundeId
    };
    var response = new ReadBestellungResponse();

    try
    {
      response = await _JaldafenServiceClient.ReadBestellungenAsync(request);

      if (response.Success)
      {
        // A new list replaces the old one, so the grid receives a new Data reference on the next
        // render. A successful response with no orders leaves the grid empty.
        _BestellungenList = new List<OFKomplettBestellungGUI>();

        // One OFKomplettBestellungGUI instance serves as the converter for every item; that
        // instance itself is never added to the list.
        OFKomplettBestellungGUI converter = new OFKomplettBestellungGUI();
        foreach (OFKomplettBestellung bestellung in response.Bestellungen)
        {
          _BestellungenList.Add(converter.ConvertToGUI(bestellung));
        }

      }
      else
      {
        ShowError(response.Message);
      }
    }
    catch (Exception ex)
    {
      ShowError(ex.Message);
    }
    finally
    {
      // Cleared in finally so that a failure cannot leave BuildSeite stuck on the spinner.
      ShowSpinner = false;
    }



    // InvokeAsync runs StateHasChanged on the renderer's context, because this method also runs as
    // the continuation of async void callers.
    await InvokeAsync(StateHasChanged);

  }

 

  private void OnFormatRow(GridCustomizeElementEventArgs e)
  {
  }

  public void CheckMode(OFKomplettBestellungGUI test)
  {
   
  }

  /// <summary>
  /// Handles the grid's save of the edit form. A successful save reloads the full list from the
  /// server, so the grid shows the server's state of the order. A failed save sets Cancel, which
  /// keeps the edit form open with the user's input. The grid awaits this EventCallback, so setting
  /// Cancel after the awaits still takes effect.
  /// </summary>
  private async Task OnEditBestellungSaving(GridEditModelSavingEventArgs e)
  {
    // Any edit model of another type is rejected before the loading panel is shown.
    if (e.EditModel is not OFKomplettBestellungGUI)
    {
      e.Cancel = true;
      return;
    }

    // While the flag is set, the DxLoadingPanel in BuildSeite blocks the grid. It is reset below
    // on both outcomes.
    ShowLoadingPanel = true;
    OFKomplettBestellungGUI bestellung = (OFKomplettBestellungGUI)e.EditModel;

    if (await SaveBestellung(bestellung))
    {
      await ReadBestellungen();
    }
    else
    {
      e.Cancel = true;
    }


    ShowLoadingPanel = false;

    await InvokeAsync(StateHasChanged);


  }

  /// <summary>
  /// Handles the grid's delete event the same way as the save handler. On success the list is
  /// reloaded; on failure Cancel keeps the row in the grid.
  /// </summary>
  private async Task OnBestellungDeleting(GridDataItemDeletingEventArgs e)
  {
    if (e.DataItem is not OFKomplettBestellungGUI)
    {
      e.Cancel = true;
      return;

    }
    ShowLoadingPanel = true;
    OFKomplettBestellungGUI bestellung = (OFKomplettBestellungGUI)e.DataItem;

    if (await DeleteBestellung(bestellung))
    {
      await ReadBestellungen();
    }
    else
    {
      e.Cancel = true;
    }
    ShowLoadingPanel = false;
    await InvokeAsync(StateHasChanged);
  }

  /// <summary>
  /// Returns true unless the service reports failure or throws. In either of those cases the
  /// message goes to ShowError and false is returned, which makes OnEditBestellungSaving cancel the
  /// save.
  /// </summary>
  private async Task<bool> SaveBestellung(OFKomplettBestellungGUI best)
  {
    bool ritorno = true;
    // The edit model converts itself into the protobuf order that the update request carries.
    OFKomplettBestellung bestellung = best.ConvertToProto(best);
    UpdateBestellungRequest request = new()
    {
      Token = _AppDataManager.C7Token,
      Bestellung = bestellung
    };
    var response = new UpdateBestellungResponse();

    try
    {
      response = await _JaldafenServiceClient.UpdateBestellungAsync(request);

      if (!response.Success)
      {
        ritorno = false;
        ShowError(response.Message);
      }

    }
    catch (Exception ex)
    {
      ritorno = false;
      ShowError(ex.Message);
    }
    finally
    {
      ShowSpinner = false;
    }

    return ritorno;
  }

  /// <summary>
  /// Only the order's Id is sent. As with SaveBestellung, the return value tells
  /// OnBestellungDeleting whether to reload or to cancel.
  /// </summary>
  private async Task<bool> DeleteBestellung(OFKomplettBestellungGUI best)
  {
    bool ritorno = true;

    DeleteBestellungRequest request = new()
    {
      Token = _AppDataManager.C7Token,
      BestellId = best.Id
    };
    var response = new DeleteBestellungResponse();

    try
    {
      response = await _JaldafenServiceClient.DeleteBestellungAsync(request);

      if (!response.Success)
      {
        ritorno = false;
        ShowError(response.Message);
      }

    }
    catch (Exception ex)
    {
      ritorno = false;
      ShowError(ex.Message);
    }
    finally
    {
      ShowSpinner = false;
    }

    return ritorno;
  }

  /// <summary>
  /// Click handler of the PDF button in each row. An id of zero or less is ignored.
  /// </summary>
  private async void OnReportClicked(int bestell_id)
  {
    if (bestell_id <= 0)
    {
      return; // Keine gültige Bestell_ID übergeben
    }

    // The id is looked up in the currently loaded list. If the list has been reloaded since the
    // button was rendered and the order is gone, nothing happens.
    OFKomplettBestellungGUI best = BestellungenList.FirstOrDefault(x => x.Id == bestell_id);
    if (best != null)
    {
      await ReadReport(best.Id);

    }
  }

  /// <summary>
  /// Requests the report in the selected language and hands the PDF bytes to the JS function
  /// downloadFromByteArray. An empty document buffer produces an error message instead of a
  /// download.
  /// </summary>
  private async Task ReadReport(int bestell_id)
  {
    BestellungReportRequest request = new()
    {
      Token = _AppDataManager.C7Token,
      SprachCode = _AppDataManager.SelectedSprache.Id,
      BestellId = bestell_id
    };
    var response = new BestellungReportResponse();

    try
    {
      response = await _JaldafenServiceClient.GetBestellungReportAsync(request);

      if (response.Success)
      {
        byte[] pdfBytes = response.Report.DocBuffer.ToByteArray();
        // The file name wraps the trimmed server name: a DocFilename of " B-17 " gives
        // "temp.B-17.pdf".
        string fileName = $"temp.{response.Report.DocFilename.Trim()}.pdf";

        if (pdfBytes != null && pdfBytes.Length != 0)
        {
          // The anonymous object is serialized by Blazor's JS interop with camelCase names, so the
          // script receives byteArray, fileName and contentType. The bytes travel as a Base64
          // string.
          await _JSRuntime.InvokeVoidAsync("downloadFromByteArray", new
          {
            ByteArray = Convert.ToBase64String(pdfBytes),
            FileName = fileName,

            ContentType = "application/pdf"
          });

        }
        else
        {
          ShowError("Kein Report verfügbar.");
        }
      }
      else
      {
        ShowError(response.Message);
      }
    }
    catch (Exception ex)
    {
      ShowError(ex.Message);
    }
    finally
    {
      ShowSpinner = false;
    }
    await InvokeAsync(StateHasChanged);

  }
  #endregion

  #region "Layout"

  /// <summary>
  /// Wraps a plain RenderFragment as a RenderFragment&lt;object&gt; that ignores its context
  /// argument. This is the shape the form layout items here take as ChildContent.
  /// </summary>
  private static RenderFragment<object> Inhalt(RenderFragment fragment) => _ => fragment;

  /// <summary>
  /// While ShowSpinner is set, only the spinner item is emitted. The search row and the grid leave
  /// the render tree, so the grid component is rebuilt with fresh paging and filter state when
  /// loading ends.
  /// </summary>
  private void BuildSeite(RenderTreeBuilder seite)
  {
    if (ShowSpinner)
    {
      seite.OpenComponent<DxFormLayoutItem>(10);
      seite.AddComponentParameter(11, "CaptionPosition", CaptionPosition.Vertical);
      seite.AddComponentParameter(12, "ColSpanMd", 12);
      seite.AddAttribute(13, "ChildContent", Inhalt(spinner => spinner.AddMarkupContent(14, "<div class=\"spinner\"></div>")));
      seite.CloseComponent();
      return;
    }

    seite.OpenComponent<DxFormLayoutItem>(15);
    seite.AddComponentParameter(16, "CaptionPosition", CaptionPosition.Vertical);
    seite.AddComponentParameter(17, "ColSpanMd", 12);
    seite.AddAttribute(18, "ChildContent", Inhalt(titel =>
    {
      titel.OpenElement(19, "h1");
      titel.AddContent(20, Translator.Translate(PageName, "TITEL_TEXT", "Bestellungen"));
      titel.CloseElement();
      titel.AddMarkupContent(21, "\r\n             <br>");
    }));
    seite.CloseComponent();
    seite.AddMarkupContent(22, "<div class=\"row\"><div class=\"col-md-12 c7_H2\"><div class=\"col-md-12\" style=\"border-bottom: 4px solid #008e89; margin-top: 1%;\"></div>\r\n                <br></div></div>");

    // BuildSuche writes into this same builder inside the row div. That is why its sequence
    // numbers (25 to 56) fall between 24 and 57.
    seite.OpenElement(23, "div");
    seite.AddAttribute(24, "class", "row");
    BuildSuche(seite);
    seite.CloseElement();

    seite.OpenElement(57, "div");
    seite.AddAttribute(58, "class", "row");
    // The loading panel wraps the grid and appears while ShowLoadingPanel is set. VisibleChanged
    // writes the flag back, so closing the panel by click (CloseOnClick) also resets it.
    seite.OpenComponent<DxLoadingPanel>(59);
    seite.AddComponentParameter(60, "IsContentBlocked", true);
    seite.AddComponentParameter(61, "CloseOnClick", true);
    seite.AddComponentParameter(62, "Text", LoadingPanelText);
    seite.AddComponentParameter(63, "ApplyBackgroundShading", true);
    seite.AddComponentParameter(64, "Visible", ShowLoadingPanel);
    seite.AddComponentParameter(65, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => ShowLoadingPanel = value));
    seite.AddAttribute(66, "ChildContent", (RenderFragment)BuildGrid);
    seite.CloseComponent();
    seite.CloseElement();
  }

  private void BuildSuche(RenderTreeBuilder suche)
  {
    suche.OpenComponent<DxFormLayoutItem>(25);
    suche.AddComponentParameter(26, "Caption", "Datum von:");
    suche.AddComponentParameter(27, "ColSpanMd", 4);
    suche.AddAttribute(28, "ChildContent", Inhalt(datum =>
    {
      datum.OpenComponent<DxDateEdit<DateTime>>(29);
      datum.AddComponentParameter(30, "DisplayFormat", "dd.MM.yyyy");
      datum.AddComponentParameter(31, "Date", DatumVon);
      datum.AddComponentParameter(32, "DateChanged", EventCallback.Factory.Create<DateTime>(this, value => DatumVon = value));
      datum.AddComponentParameter(33, "DateExpression", (Expression<Func<DateTime>>)(() => DatumVon));
      datum.CloseComponent();
    }));
    suche.CloseComponent();
    suche.AddMarkupContent(34, "\r\n\r\n            ");

    suche.OpenComponent<DxFormLayoutItem>(35);
    suche.AddComponentParameter(36, "Caption", "Datum bis:");
    suche.AddComponentParameter(37, "ColSpanMd", 4);
    suche.AddAttribute(38, "ChildContent", Inhalt(datum =>
    {
      datum.OpenComponent<DxDateEdit<DateTime>>(39);
      datum.AddComponentParameter(40, "DisplayFormat", "dd.MM.yyyy");
      datum.AddComponentParameter(41, "Date", DatumBis);
      datum.AddComponentParameter(42, "DateChanged", EventCallback.Factory.Create<DateTime>(this, value => DatumBis = value));
      datum.AddComponentParameter(43, "DateExpression", (Expression<Func<DateTime>>)(() => DatumBis));
      datum.CloseComponent();
    }));
    suche.CloseComponent();
    suche.AddMarkupContent(44, "\r\n\r\n            ");

    suche.OpenComponent<DxFormLayoutItem>(45);
    suche.AddComponentParameter(46, "ColSpanMd", 4);
    suche.AddAttribute(47, "ChildContent", Inhalt(knopf =>
    {
      knopf.OpenComponent<DxButton>(48);
      knopf.AddComponentParameter(49, "class", "orientbutton");
      knopf.AddComponentParameter(50, "Text", "OK");
      knopf.AddComponentParameter(51, "title", "Bestellungen im Zeitrange lesen");
      knopf.AddComponentParameter(52, "RenderStyle", ButtonRenderStyle.Primary);
      // Routes the OK button to OnSeekClicked, which shows the spinner and reloads with the
      // current dates.
      knopf.AddComponentParameter(53, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnSeekClicked));
      knopf.CloseComponent();
    }));
    suche.CloseComponent();
    suche.AddMarkupContent(54, "\r\n\r\n            ");

    suche.OpenComponent<DxFormLayoutItem>(55);
    suche.AddComponentParameter(56, "ColSpanMd", 12);
    suche.CloseComponent();
  }

  /// <summary>
  /// Configures the grid. The rows come from BestellungenList as it stands at render time, rows are
  /// keyed by Id, and editing uses the custom EditFormTemplate. The save and delete events go to
  /// the handlers above.
  /// </summary>
  private void BuildGrid(RenderTreeBuilder panel)
  {
    panel.OpenElement(67, "div");
    panel.AddAttribute(68, "class", "col-md-12 c7_H4");
    panel.OpenComponent<DxGrid>(69);
    panel.AddComponentParameter(70, "Data", BestellungenList);
    panel.AddComponentParameter(71, "CustomizeElement", new Action<GridCustomizeElementEventArgs>(OnFormatRow));
    panel.AddComponentParameter(72, "EditModelSaving", EventCallback.Factory.Create<GridEditModelSavingEventArgs>(this, OnEditBestellungSaving));
    panel.AddComponentParameter(73, "DataItemDeleting", EventCallback.Factory.Create<GridDataItemDeletingEventArgs>(this, OnBestellungDeleting));
    panel.AddComponentParameter(74, "KeyFieldName", "Id");
    panel.AddComponentParameter(75, "ShowFilterRow", true);
    panel.AddComponentParameter(76, "PageSize", 15);
    panel.AddComponentParameter(77, "PageSizeSelectorVisible", true);
    panel.AddComponentParameter(78, "EditMode", GridEditMode.EditForm);
    panel.AddComponentParameter(79, "EditorRenderMode", GridEditorRenderMode.Integrated);
    panel.AddAttribute(80, "Columns", (RenderFragment)BuildSpalten);
    // The form receives the grid's edit model cast to OFKomplettBestellungGUI. The form's editors
    // write into that object, and OnEditBestellungSaving later sends the same object to the
    // server.
    panel.AddAttribute(148, "EditFormTemplate", (RenderFragment<GridEditFormTemplateContext>)(editFormContext => formular => BuildEditForm(formular, (OFKomplettBestellungGUI)editFormContext.EditModel)));
    // Stores the rendered grid instance in Grid, replacing the placeholder assigned at
    // declaration.
    panel.AddComponentReferenceCapture(207, value => Grid = (DxGrid)value);
    panel.CloseComponent();
    panel.CloseElement();
  }

  /// <summary>
  /// Defines the columns in display order: the command column, then the order data, then a second
  /// Id-based column that renders the PDF button. The grid is sorted by Id, ascending, by default.
  /// </summary>
  private void BuildSpalten(RenderTreeBuilder spalten)
  {
    spalten.OpenComponent<DxGridCommandColumn>(81);
    spalten.AddComponentParameter(82, "Width", "100");
    spalten.CloseComponent();
    spalten.AddMarkupContent(83, "\r\n\r\n                            ");

    spalten.OpenComponent<DxGridDataColumn>(84);
    spalten.AddComponentParameter(85, "FieldName", "Id");
    spalten.AddComponentParameter(86, "Caption", "Id");
    spalten.AddComponentParameter(87, "SortIndex", 0);
    spalten.AddComponentParameter(88, "Width", "100");
    spalten.AddComponentParameter(89, "SortOrder", GridColumnSortOrder.Ascending);
    spalten.CloseComponent();
    spalten.AddMarkupContent(90, "\r\n                            ");

    spalten.OpenComponent<DxGridDataColumn>(91);
    spalten.AddComponentParameter(92, "FieldName", "Datum");
    spalten.AddComponentParameter(93, "Caption", "Datum");
    spalten.AddComponentParameter(94, "DisplayFormat", "d");
    spalten.AddComponentParameter(95, "Width", "100");
    spalten.CloseComponent();
    spalten.AddMarkupContent(96, "\r\n                            ");

    spalten.OpenComponent<DxGridDataColumn>(97);
    spalten.AddComponentParameter(98, "FieldName", "KundeId");
    spalten.AddComponentParameter(99, "Caption", "Kunde-Id");
    spalten.AddComponentParameter(100, "Width", "100");
    spalten.CloseComponent();
    spalten.AddMarkupContent(101, "\r\n                            ");

    spalten.OpenComponent<DxGridDataColumn>(102);
    spalten.AddComponentParameter(103, "FieldName", "KundeName");
    spalten.AddComponentParameter(104, "Caption", "Kunde");
    spalten.CloseComponent();
    spalten.AddMarkupContent(105, "\r\n                            ");

    spalten.OpenComponent<DxGridDataColumn>(106);
    spalten.AddComponentParameter(107, "FieldName", "KundeOrt");
    spalten.AddComponentParameter(108, "Caption", "Ort");
    spalten.CloseComponent();
    spalten.AddMarkupContent(109, "\r\n                            ");

    spalten.OpenComponent<DxGridDataColumn>(110);
    spalten.AddComponentParameter(111, "FieldName", "Total");
    spalten.AddComponentParameter(112, "Caption", "Total");
    spalten.AddComponentParameter(113, "DisplayFormat", "n2");
    spalten.AddComponentParameter(114, "Width", "100");
    spalten.CloseComponent();
    spalten.AddMarkupContent(115, "\r\n\r\n                            ");

    spalten.OpenComponent<DxGridDataColumn>(116);
    // The field path reaches into the nested Status object, so the column shows and filters by the
    // status text rather than its Id.
    spalten.AddComponentParameter(117, "FieldName", "Status.Bezeichnung");
    spalten.AddComponentParameter(118, "Caption", "Status");
    spalten.AddComponentParameter(119, "Width", "120");
    spalten.AddAttribute(120, "FilterRowCellTemplate", (RenderFragment<GridDataColumnFilterRowCellTemplateContext>)(filter => auswahl =>
    {
      // Custom filter cell. Both the value and the text of the combo box are Bezeichnung, so the
      // chosen text goes straight into the filter row value and is compared with
      // Status.Bezeichnung. The list comes from BestellStati, whereas the edit form uses
      // BestellStatiSource keyed by Id.
      auswahl.OpenComponent<DxComboBox<OFBestellStatus, string>>(121);
      auswahl.AddComponentParameter(122, "Value", (string)filter.FilterRowValue);
      auswahl.AddComponentParameter(123, "ValueChanged", EventCallback.Factory.Create<string>(this, value => filter.FilterRowValue = value));
      auswahl.AddComponentParameter(124, "Data", _AppDataManager.BestellStati);
      auswahl.AddComponentParameter(125, "ValueFieldName", "Bezeichnung");
      auswahl.AddComponentParameter(126, "TextFieldName", "Bezeichnung");
      auswahl.AddComponentParameter(127, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Auto);
      auswahl.CloseComponent();
    }));
    spalten.CloseComponent();
    spalten.AddMarkupContent(128, "\r\n                            ");

    spalten.OpenComponent<DxGridDataColumn>(129);
    spalten.AddComponentParameter(130, "FieldName", "BemerkungIntern");
    spalten.AddComponentParameter(131, "Caption", "Bemerkung");
    spalten.CloseComponent();
    spalten.AddMarkupContent(132, "\r\n\r\n\r\n                            ");

    // Binds Id a second time only to carry the order number into the cell template. Export is
    // disabled for this column.
    spalten.OpenComponent<DxGridDataColumn>(133);
    spalten.AddComponentParameter(134, "FieldName", "Id");
    spalten.AddComponentParameter(135, "Caption", "PDF");
    spalten.AddComponentParameter(136, "Width", "110");
    spalten.AddComponentParameter(137, "ExportEnabled", false);
    spalten.AddComponentParameter(138, "TextAlignment", GridTextAlignment.Center);
    spalten.AddAttribute(139, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(trans_ctx => zelle =>
    {
      // The id is captured per cell, so each button's click passes its own row's order number to
      // OnReportClicked.
      int bestell_id = Convert.ToInt32(trans_ctx.Value);
      zelle.OpenComponent<DxButton>(140);
      zelle.AddComponentParameter(141, "Text", "Details");
      zelle.AddComponentParameter(142, "RenderStyle", ButtonRenderStyle.Primary);
      zelle.AddComponentParameter(143, "RenderStyleMode", ButtonRenderStyleMode.Outline);
      zelle.AddComponentParameter(144, "IconCssClass", "btn-icon-pdf filter-btnicon");
      zelle.AddComponentParameter(145, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnReportClicked(bestell_id)));
      zelle.CloseComponent();
    }));
    // Replaces this column's filter cell with an empty paragraph, so the row has no filter input
    // for the duplicate Id column.
    spalten.AddAttribute(146, "FilterRowCellTemplate", (RenderFragment<GridDataColumnFilterRowCellTemplateContext>)(filtercontext => leer => leer.AddMarkupContent(147, "<p></p>")));
    spalten.CloseComponent();
  }

  /// <summary>
  /// Builds the edit form for one order. Id, Datum and Kunde are disabled and only displayed, so
  /// only the status and the internal remark can be changed here. bestellung.Status must be
  /// non-null, because the status editor reads and writes Status.Id.
  /// </summary>
  private void BuildEditForm(RenderTreeBuilder formular, OFKomplettBestellungGUI bestellung)
  {
    CheckMode(bestellung);
    formular.OpenComponent<DxFormLayout>(149);
    formular.AddAttribute(150, "ChildContent", (RenderFragment)(felder =>
    {
      felder.OpenComponent<DxFormLayoutItem>(151);
      felder.AddComponentParameter(152, "Caption", "Id:");
      felder.AddComponentParameter(153, "ColSpanMd", 4);
      felder.AddAttribute(154, "ChildContent", Inhalt(feld =>
      {
        feld.OpenComponent<DxSpinEdit<int>>(155);
        feld.AddComponentParameter(156, "InputCssClass", "spinEditInputRechtsbuendig");
        feld.AddComponentParameter(157, "Enabled", false);
        feld.AddComponentParameter(158, "ShowSpinButtons", false);
        feld.AddComponentParameter(159, "Value", bestellung.Id);
        feld.AddComponentParameter(160, "ValueChanged", EventCallback.Factory.Create<int>(this, value => bestellung.Id = value));
        feld.AddComponentParameter(161, "ValueExpression", (Expression<Func<int>>)(() => bestellung.Id));
        feld.CloseComponent();
      }));
      felder.CloseComponent();
      felder.AddMarkupContent(162, "\r\n\r\n                                ");

      felder.OpenComponent<DxFormLayoutItem>(163);
      felder.AddComponentParameter(164, "Caption", "Datum:");
      felder.AddComponentParameter(165, "ColSpanMd", 4);
      felder.AddAttribute(166, "ChildContent", Inhalt(feld =>
      {
        feld.OpenComponent<DxDateEdit<DateTime>>(167);
        feld.AddComponentParameter(168, "DisplayFormat", "dd.MM.yyyy");
        feld.AddComponentParameter(169, "Enabled", false);
        feld.AddComponentParameter(170, "Date", bestellung.Datum);
        feld.AddComponentParameter(171, "DateChanged", EventCallback.Factory.Create<DateTime>(this, value => bestellung.Datum = value));
        feld.AddComponentParameter(172, "DateExpression", (Expression<Func<DateTime>>)(() => bestellung.Datum));
        feld.CloseComponent();
      }));
      felder.CloseComponent();
      felder.AddMarkupContent(173, "\r\n\r\n                                ");

      felder.OpenComponent<DxFormLayoutItem>(174);
      felder.AddComponentParameter(175, "Caption", "Status:");
      felder.AddComponentParameter(176, "ColSpanMd", 4);
      felder.AddAttribute(177, "ChildContent", Inhalt(feld =>
      {
        // The status combo lists BestellStatiSource, stores the chosen item's Id into
        // bestellung.Status.Id, and displays Bezeichnung. Typing free text is not allowed.
        feld.OpenComponent<DxComboBox<OFBestellStatus, string>>(178);
        feld.AddComponentParameter(179, "Data", _AppDataManager.BestellStatiSource);
        feld.AddComponentParameter(180, "AllowUserInput", false);
        feld.AddComponentParameter(181, "ValueFieldName", "Id");
        feld.AddComponentParameter(182, "TextFieldName", "Bezeichnung");
        feld.AddComponentParameter(183, "Value", bestellung.Status.Id);
        feld.AddComponentParameter(184, "ValueChanged", EventCallback.Factory.Create<string>(this, value => bestellung.Status.Id = value));
        feld.AddComponentParameter(185, "ValueExpression", (Expression<Func<string>>)(() => bestellung.Status.Id));
        feld.CloseComponent();
      }));
      felder.CloseComponent();
      felder.AddMarkupContent(186, "\r\n\r\n                                ");

      felder.OpenComponent<DxFormLayoutItem>(187);
      felder.AddComponentParameter(188, "Caption", "Kunde:");
      felder.AddComponentParameter(189, "ColSpanMd", 8);
      felder.AddAttribute(190, "ChildContent", Inhalt(feld =>
      {
        feld.OpenComponent<DxTextBox>(191);
        feld.AddComponentParameter(192, "Enabled", false);
        feld.AddComponentParameter(193, "Text", bestellung.KundeName);
        feld.AddComponentParameter(194, "TextChanged", EventCallback.Factory.Create<string>(this, value => bestellung.KundeName = value));
        feld.AddComponentParameter(195, "TextExpression", (Expression<Func<string>>)(() => bestellung.KundeName));
        feld.CloseComponent();
      }));
      felder.CloseComponent();
      felder.AddMarkupContent(196, "\r\n\r\n                                ");

      felder.OpenComponent<DxFormLayoutItem>(197);
      felder.AddComponentParameter(198, "Caption", "Bemerkung (intern):");
      felder.AddComponentParameter(199, "ColSpanMd", 12);
      felder.AddAttribute(200, "ChildContent", Inhalt(feld =>
      {
        // A six-row memo and the form's only enabled text editor. Its value is written into
        // BemerkungIntern on each change.
        feld.OpenComponent<DxMemo>(201);
        feld.AddComponentParameter(202, "Rows", 6);
        feld.AddComponentParameter(203, "Enabled", true);
        feld.AddComponentParameter(204, "Text", bestellung.BemerkungIntern);
        feld.AddComponentParameter(205, "TextChanged", EventCallback.Factory.Create<string>(this, value => bestellung.BemerkungIntern = value));
        feld.AddComponentParameter(206, "TextExpression", (Expression<Func<string>>)(() => bestellung.BemerkungIntern));
        feld.CloseComponent();
      }));
      felder.CloseComponent();
    }));
    formular.CloseComponent();
  }

  /// <summary>
  /// Renders a clickable container and the message popup. Clicking the container, or any code that
  /// sets the inherited PopupVisible, shows the popup with the inherited Fehlertext. The popup's
  /// close event and its footer button both reset PopupVisible through the callbacks.
  /// </summary>
  private void BuildPopup(RenderTreeBuilder builder)
  {
    builder.OpenElement(209, "div");
    builder.AddAttribute(210, "class", "target-container");
    builder.AddAttribute(211, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => PopupVisible = true));
    builder.CloseElement();
    builder.AddMarkupContent(212, "\r\n");

    builder.OpenComponent<DxPopup>(213);
    builder.AddComponentParameter(214, "HeaderText", "System-Meldung");
    builder.AddComponentParameter(215, "CssClass", "loginpopupfontsize");
    builder.AddComponentParameter(216, "BodyCssClass", "popuptext");
    builder.AddComponentParameter(217, "HeaderCssClass", "popuptext");
    builder.AddComponentParameter(218, "FooterCssClass", "popuptext");
    builder.AddComponentParameter(219, "ShowFooter", true);
    builder.AddComponentParameter(220, "Visible", PopupVisible);
    builder.AddComponentParameter(221, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => PopupVisible = value));
    builder.AddAttribute(222, "Content", (RenderFragment)(text =>
    {
      text.OpenElement(223, "p");
      text.AddContent(224, Fehlertext);
      text.CloseElement();
    }));
    builder.AddAttribute(225, "FooterTemplate", (RenderFragment<IPopupElementInfo>)(context => fuss =>
    {
      fuss.OpenElement(226, "button");
      fuss.AddAttribute(227, "class", "btnpopup");
      fuss.AddAttribute(228, "style", "max-width: 140px; align-self: center; margin-bottom: 10px;");
      fuss.AddAttribute(229, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => PopupVisible = false));
      // The button caption is translated under PageName with key OK, falling back to "OK".
      fuss.AddContent(230, Translator.Translate(PageName, "OK", "OK"));
      fuss.CloseElement();
    }));
    builder.CloseComponent();
  }

  #endregion



}
