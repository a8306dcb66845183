/*
 * Renders one article as a card with its image, number, name and a price line, plus Details and
 * Bestellen buttons and two popups. OnParametersSet builds the display strings from Artikel and
 * _AppDataManager: the price text, the card CSS class and a base64 image data URI. For the price
 * it calls GetPreis after first reading the customer's discount percentage. Bestellen builds an
 * OFBestellungGUI and opens the order popup, which hosts a BestellungComp; its confirm button
 * copies that component's Bestellung into the shared Warenkorb and notifies listeners. Details
 * fetches the article's factsheet and hands the PDF bytes to a JavaScript download function, with
 * errors going to the system popup.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Jaldafen.Client.Helper;
using Jaldafen.Shared.BOS;
using OfosProto;






namespace Jaldafen.Client.Pages.Components;

public class ArtikelComp : JaldafenComponentBase
{
  #region Page properties



  /// <summary>
  /// Used only to call the browser-side downloadFromByteArray function once a factsheet has
  /// arrived.
  /// </summary>
  [Inject] private IJSRuntime _JSRuntime { get; set; }

  [Parameter]
  public OFArtikel Artikel { get; set; } = new OFArtikel();
  

  public MarkupString Titel { get; set; } = (MarkupString)string.Empty;


  public MarkupString ProfilTitel { get; set; } = (MarkupString)string.Empty;

 
  public MarkupString Profil { get; set; } = (MarkupString)string.Empty;

 
  public MarkupString Body { get; set; } = (MarkupString)string.Empty;

  public MarkupString ArtikelNummer { get; set; } = (MarkupString)string.Empty;

  /// <summary>
  /// Text of the price button; reset to the login prompt on every parameter update and replaced by
  /// a formatted price only for logged-in customer users.
  /// </summary>
  public string PreisInfo { get; set; } = string.Empty;

  /// <summary>
  /// Bound to the order popup's Visible; set by OnOrderClicked and cleared by confirm, cancel or
  /// the popup's own VisibleChanged.
  /// </summary>
  public bool BestellungVisible { get; set; }

  /// <summary>
  /// CSS classes of the card column: cardsizeangemeldet for logged-in users, cardsize otherwise.
  /// </summary>
  public string CardBehavior { get; set; } = "col-md-4 containerx cardsizeangemeldet";

  /// <summary>
  /// Discount percentage written by HasKundeRabatt in OnParametersSet and read by GetPreis; it
  /// keeps its last value whenever that branch does not run.
  /// </summary>
  private decimal _Rabattprozent = 0.0M;

  /// <summary>
  /// Order draft passed to the BestellungComp inside the order popup; replaced on each
  /// OnOrderClicked.
  /// </summary>
  public OFBestellungGUI ActualBestellung { get; set; }

  /// <summary>
  /// Filled by the reference capture in the order popup's body template, so it is set only once
  /// that content has rendered; OnBestellenClicked reads the order from it.
  /// </summary>
  public BestellungComp BestellungDialog;

  /// <summary>
  /// Data URI used as the img src, rebuilt from Artikel.Bild on each parameter update.
  /// </summary>
  public string ArtikelBild { get; set; } = string.Empty;


  #endregion

  #region Methods

  #region Constructor

  public ArtikelComp()
    : base("ArtikelComp")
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
    if (Artikel == null)
    {
      return;
    }

    // Example: ArtikelId 4711 becomes the card title "Artikel: 4711".
    ArtikelNummer = (MarkupString)string.Format("Artikel: {0}", Artikel.ArtikelId);

    
    PreisInfo = "Für Preisinformationen müssen Sie angemeldet sein.";

    if (_AppDataManager.Angemeldet == true)
    {
      CardBehavior = "col-md-4 containerx cardsizeangemeldet";

      string rabattinfo = string.Empty;

      // Logged-in users who are not customers keep the login prompt text and get no price.
      if (_AppDataManager.UserKunde == true)
      {
        // HasKundeRabatt must run before GetPreis because GetPreis applies _Rabattprozent; a
        // reported discount of 0 falls through to the plain price.
        if (_AppDataManager.HasKundeRabatt(DateTime.Today, out rabattinfo, out _Rabattprozent) == true
          && _Rabattprozent != 0.0M)
        {
          // Example: list price 80.00 with 25% gives "Fr. 60.00 (25.00% " followed by rabattinfo
          // and ")"; the separators produced by n2 follow the current culture.
          PreisInfo = string.Format("Fr. {0} ({1}% {2})", GetPreis().ToString("n2"),
            _Rabattprozent.ToString("n2"), rabattinfo);
        }
        else
        {
          // Normalpreis
          PreisInfo = string.Format("Fr. {0}", GetPreis().ToString("n2"));
        }
      }
    }
    else
    {
      CardBehavior = "col-md-4 containerx cardsize";
    }



    ArtikelBild = string.Empty;
    // Embedding the bytes as a base64 data URI means the img needs no separate request; the MIME
    // type is fixed as image/gif.
    byte[] imagebyte = Artikel.Bild.ToByteArray();
    if (imagebyte != null)
    {
      string base64Image = Convert.ToBase64String(imagebyte);
      ArtikelBild = string.Format("data:image/gif;base64,{0}", base64Image);
    }

    this.StateHasChanged();



  }




  /// <summary>
  /// Picks the list price for customer group A, B or C; any other group yields 0. A positive
  /// _Rabattprozent then reduces it, e.g. 80.00 at 25% gives 80 * 0.75 = 60.00; mitRabatt false
  /// gives the list price.
  /// </summary>
  public decimal GetPreis(bool mitRabatt = true)
  {
    decimal preis = 0.0M;

    if (_AppDataManager.Kundengruppe == "A")
    {
      preis = Convert.ToDecimal(Artikel.PreisVKA);
    }

    if (_AppDataManager.Kundengruppe == "B")
    {
      preis = Convert.ToDecimal(Artikel.PreisVKB);
    }

    if (_AppDataManager.Kundengruppe == "C")
    {
      preis = Convert.ToDecimal(Artikel.PreisVKC);
    }

    if (mitRabatt && _Rabattprozent > 0.0M)
    {
      // Rabatt
      preis = preis * (1.0M - (_Rabattprozent / 100.0M));
    }

    return preis;
  }







  /// <summary>  
  /// Event handler on order button clicked
  /// </summary>
  /// <param name="args"></param>
  protected void OnOrderClicked(MouseEventArgs args)
  {


    // The list price is copied into the new order for quantity 1, so Total equals Preis here;
    // BestellungComp takes the discount off the line.
    decimal preis = GetPreis(false);

    decimal menge = 1.0M;

    // Status "B" and zero tax are fixed for a fresh order. GetNextId picks an Id above every Id
    // already in the cart.
    ActualBestellung = new OFBestellungGUI()
    {
      Id = GetNextId(),
      ArtikelId = Artikel.ArtikelId,
      KundeId = _AppDataManager.UserKundeId,
      Datum = System.DateTime.Today,
      Menge = menge,
      Preis = preis,
      Total = preis * menge,
      Status = "B",
      SteuerSatz = 0.0M,
      Steuer = 0.0M,
      UserId = _AppDataManager.ActualUserId
    };

    // Opening the popup renders BestellungComp with this draft.
    BestellungVisible = true;


     
  }

  /// <summary>
  /// Id is one above the highest Id in the cart, e.g. Ids 1 and 3 give 4; with an empty cart it is 1.
  /// </summary>
  private int GetNextId()
  {
    int id = 1;

    if (_AppDataManager.Warenkorb != null)
    {
      // DefaultIfEmpty(0) keeps Max from throwing on an empty cart.
      id = _AppDataManager.Warenkorb.Select(p => p.Id).DefaultIfEmpty(0).Max() + 1;
    }

    return id;

  }

  /// <summary>
  /// async void so it can serve as the click callback. It adds whatever order BestellungComp
  /// exposes, not ActualBestellung directly, to Warenkorb; a null order adds nothing, but the popup
  /// still closes.
  /// </summary>
  protected async void OnBestellenClicked(MouseEventArgs args)
  {
    if (BestellungDialog.Bestellung != null)
    {
     _AppDataManager.Warenkorb.Add(BestellungDialog.Bestellung);
    }
    BestellungVisible = false;

    // Notify event with new data
    _AppDataManager.NotifyDataChanged();

    // Rerenders so the popup's Visible binding picks up the closed state.
    await InvokeAsync(StateHasChanged);



  }


  /// <summary>
  /// Closes the order popup without touching the cart; ActualBestellung stays until the next order
  /// click.
  /// </summary>
  protected void OnBestellenCancelClick(MouseEventArgs args)
  {
    BestellungVisible = false;
  }




  /// <summary>  
  /// Event handler on details button clicked
  /// </summary>
  /// <param name="args"></param>
  protected async void OnDetailsClicked(MouseEventArgs args)
  {
    // ReadSingleDocumentContent reports its own errors, so this handler only rerenders afterwards.
    await ReadSingleDocumentContent();
    await InvokeAsync(StateHasChanged);
  }


  /// <summary>
  /// Requests this article's factsheet with the session token. On success with a non-empty buffer,
  /// the bytes go base64-encoded to downloadFromByteArray as a PDF named after the trimmed
  /// ArtikelId, e.g. " 4711 " gives temp.4711.pdf. An empty buffer, a failed response or an
  /// exception each end in ShowError.
  /// </summary>
  private async Task ReadSingleDocumentContent()
  {

    var request = new ReadFactsheetRequest
    {
      Token = _AppDataManager.C7Token,
      ArtikelId = Artikel.ArtikelId
    };

    ReadFactsheetResponse response = new ReadFactsheetResponse();

    try
    {
      response = await _JaldafenServiceClient.ReadFactsheetAsync(request);

      if (response.Success == true)
      {
        byte[] data = response.Buffer.ToByteArray();
        string filename = string.Format("temp.{0}.pdf", Artikel.ArtikelId.Trim());


        if (data != null && data.Length != 0)
        {
          await _JSRuntime.InvokeVoidAsync("downloadFromByteArray", new
          {
            ByteArray = Convert.ToBase64String(data),
            FileName = filename,
            ContentType = "application/pdf"
          });
        }
        else
        {
          ShowError("Kein Factsheet verfügbar.");
        }        
      }
      else
      {
         ShowError(response.Message);
      }
    }
    catch (Exception x)
    {
      ShowError(x.Message);
    }
    finally
    {
      // In finally, so the spinner is reset on success and on every error path.
      ShowSpinner = false;
     
    }

    await InvokeAsync(StateHasChanged);
  }


  /// <summary>
  /// The price line is a link button: for visitors it leads to the login page, and for logged-in
  /// users the click does nothing.
  /// </summary>
  protected void OnAnmeldenClicked(MouseEventArgs args)
  {
    if (_AppDataManager.Angemeldet == false)
    {
      _NavigationManager.NavigateTo("/Anmeldung", false, false);
    }
  }

  #endregion
  #endregion

  #region Layout

  /// <summary>
  /// Sequence numbers are fixed literals that should stay in increasing order per call site so
  /// Blazor's diffing can match elements between renders.
  /// </summary>
  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    builder.AddMarkupContent(0, "<link rel=\"stylesheet\" href=\"/css/c7.css\">\r\n\r\n");

    // Artikel card
    builder.OpenElement(1, "div");
    builder.AddAttribute(2, "class", "d-flex flex-fill w-100");
    builder.OpenElement(3, "div");
    builder.AddAttribute(4, "class", "row");
    builder.OpenElement(5, "div");
    builder.AddAttribute(6, "class", CardBehavior);
    builder.OpenElement(7, "div");
    builder.AddAttribute(8, "class", "cardwithhover");
    builder.OpenElement(9, "div");
    builder.AddAttribute(10, "class", "c7_Cardbigger");
    builder.AddMarkupContent(11, "<div style=\"height:15px\"></div>");

    builder.OpenElement(12, "img");
    builder.AddAttribute(13, "class", "card-img-top");
    builder.AddAttribute(14, "style", "height: 300px; width: 300px;");
    builder.AddAttribute(15, "src", ArtikelBild);
    builder.AddAttribute(16, "alt", "Artikel-Bild");
    builder.CloseElement();

    builder.OpenElement(18, "div");
    builder.AddAttribute(19, "class", "card-body");

    builder.OpenElement(20, "h5");
    builder.AddAttribute(21, "class", "card-title");
    builder.AddContent(22, ArtikelNummer);
    builder.CloseElement();

    builder.OpenElement(24, "h6");
    builder.OpenElement(25, "p");
    builder.AddAttribute(26, "class", "card-text");
    builder.AddContent(27, Artikel.Bezeichnung);
    builder.CloseElement();
    builder.OpenElement(29, "p");
    builder.AddAttribute(30, "class", "card-text");
    builder.OpenElement(31, "button");
    builder.AddAttribute(32, "type", "button");
    builder.AddAttribute(33, "class", "btn btn-link");
    // Clicking the price text goes to OnAnmeldenClicked.
    builder.AddAttribute(34, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnAnmeldenClicked));
    builder.AddContent(35, PreisInfo);
    builder.CloseElement();
    builder.CloseElement();
    builder.CloseElement();

    builder.OpenComponent<DxButton>(37);
    builder.AddComponentParameter(38, "class", "orientbutton");
    builder.AddComponentParameter(39, "Text", "Details");
    builder.AddComponentParameter(40, "RenderStyle", ButtonRenderStyle.Primary);
    builder.AddComponentParameter(41, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnDetailsClicked));
    builder.CloseComponent();

    builder.OpenComponent<DxButton>(43);
    builder.AddComponentParameter(44, "class", "orientbutton");
    builder.AddComponentParameter(45, "Text", "Bestellen");
    builder.AddComponentParameter(46, "RenderStyle", ButtonRenderStyle.Primary);
    builder.AddComponentParameter(47, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnOrderClicked));
    // The order button is shown only to customer users.
    builder.AddComponentParameter(48, "Visible", _AppDataManager.UserKunde);
    builder.CloseComponent();

    // Closes card-body and the five enclosing divs opened above.
    builder.CloseElement();
    builder.CloseElement();
    builder.CloseElement();
    builder.CloseElement();
    builder.CloseElement();
    builder.CloseElement();

    builder.OpenElement(50, "div");
    builder.AddAttribute(51, "class", "target-container");
    // Clicking this container reopens the system message popup with the current Fehlertext.
    builder.AddAttribute(52, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { PopupVisible = true; }));
    builder.CloseElement();

    // System message popup
    builder.OpenComponent<DxPopup>(54);
    builder.AddComponentParameter(55, "HeaderText", "System-Meldung");
    builder.AddComponentParameter(56, "CssClass", "loginpopupfontsize");
    builder.AddComponentParameter(57, "BodyCssClass", "popuptext");
    builder.AddComponentParameter(58, "HeaderCssClass", "popuptext");
    builder.AddComponentParameter(59, "FooterCssClass", "popuptext");
    builder.AddComponentParameter(60, "ShowFooter", true);
    // VisibleChanged writes PopupVisible back when the popup closes itself, keeping the two in
    // step.
    builder.AddComponentParameter(61, "Visible", PopupVisible);
    builder.AddComponentParameter(62, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool visible) => { PopupVisible = visible; }));
    builder.AddAttribute(63, "Content", (RenderFragment)(content =>
    {
      content.OpenElement(64, "p");
      content.AddContent(65, Fehlertext);
      content.CloseElement();
    }));
    builder.AddAttribute(66, "FooterTemplate", (RenderFragment<IPopupElementInfo>)(context => footer =>
    {
      footer.OpenComponent<DxButton>(67);
      footer.AddComponentParameter(68, "class", "orientbutton");
      footer.AddComponentParameter(69, "style", "font-size: 18px; padding-bottom: 6px; place-self: center; margin-bottom: 14px;");
      footer.AddComponentParameter(70, "Text", Translator.Translate(PageName, "BT_OK", "OK"));
      footer.AddComponentParameter(71, "RenderStyle", ButtonRenderStyle.Primary);
      footer.AddComponentParameter(72, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { PopupVisible = false; }));
      footer.CloseComponent();
    }));
    builder.CloseComponent();

    // Bestellung popup
    builder.OpenComponent<DxPopup>(74);
    builder.AddComponentParameter(75, "Id", "LoginDialog");
    builder.AddComponentParameter(76, "HorizontalAlignment", HorizontalAlignment.Right);
    builder.AddComponentParameter(77, "VerticalAlignment", VerticalAlignment.Top);
    builder.AddComponentParameter(78, "CssClass", "loginpopupfontsize");
    builder.AddComponentParameter(79, "ShowFooter", true);
    builder.AddComponentParameter(80, "HeaderText", Translator.Translate(PageName, "BESTDLG_TIT", "Bestellen"));
    // VisibleChanged keeps BestellungVisible in sync when the popup is closed by the popup itself,
    // so a later order click can open it again.
    builder.AddComponentParameter(81, "Visible", BestellungVisible);
    builder.AddComponentParameter(82, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool visible) => { BestellungVisible = visible; }));
    builder.AddAttribute(83, "BodyContentTemplate", (RenderFragment<IPopupElementInfo>)(context => body =>
    {
      body.OpenComponent<BestellungComp>(84);
      body.AddComponentParameter(85, "Bestellung", ActualBestellung);
      body.AddComponentParameter(86, "Artikel", Artikel);
      // Captures the rendered BestellungComp so OnBestellenClicked can read its Bestellung.
      body.AddComponentReferenceCapture(87, component => { BestellungDialog = (BestellungComp)component; });
      body.CloseComponent();
    }));
    builder.AddAttribute(88, "FooterContentTemplate", (RenderFragment<IPopupElementInfo>)(context => footer =>
    {
      footer.OpenComponent<DxButton>(89);
      footer.AddComponentParameter(90, "Text", "Bestellen");
      footer.AddComponentParameter(91, "class", "orientbutton");
      footer.AddComponentParameter(92, "style", "font-size: 18px; padding-bottom: 6px;");
      footer.AddComponentParameter(93, "RenderStyle", ButtonRenderStyle.Primary);
      // Confirm adds the order to the cart; Abbrechen below closes the popup without adding
      // anything.
      footer.AddComponentParameter(94, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnBestellenClicked));
      footer.CloseComponent();

      footer.AddMarkupContent(95, "<div style=\"width:10px;\"></div>");

      footer.OpenComponent<DxButton>(96);
      footer.AddComponentParameter(97, "Text", "Abbrechen");
      footer.AddComponentParameter(98, "class", "orientbutton");
      footer.AddComponentParameter(99, "style", "font-size: 18px; padding-bottom: 6px;");
      footer.AddComponentParameter(100, "RenderStyle", ButtonRenderStyle.Primary);
      footer.AddComponentParameter(101, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnBestellenCancelClick));
      footer.CloseComponent();
    }));
    builder.CloseComponent();
  }

  #endregion
}
