/*
 * Renders the shopping-cart page as a hand-built Blazor render tree: a header, a DevExpress grid
 * bound directly to the cart list held in _AppDataManager, three action buttons and a message
 * popup. Initialization sends the user back to the landing page when the cart is empty. Sending
 * builds one gRPC AddBestellung request from every cart position plus the token, shows the outcome
 * in the popup and, after a sent order, disables the send button. Removing a row and clearing the
 * cart change that same list in place, so the grid shows the change on the next render.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Jaldafen.Client.Helper;
using Jaldafen.Shared.BOS;

namespace Jaldafen.Client.Pages
{
    /// <summary>
    /// Routed page with no .razor markup: all output comes from the BuildRenderTree override below.
    /// </summary>
    [Route("/Warenkorb")]
    public class Warenkorb : JaldafenComponentBase
    {


        #region Properties
        /// <summary>
        /// Replaced by the reference capture in BuildGrid once the grid has rendered; until then it
        /// is a separately constructed instance that is not part of the page, so summary refreshes
        /// only reach the visible grid after the first render.
        /// </summary>
        public DevExpress.Blazor.IGrid Grid { get; set; } = new DxGrid();
        /// <summary>
        /// Bound to the Enabled parameter of the send button in BuildMain. It starts true and is
        /// only changed by OnAbschickenClicked.
        /// </summary>
        public bool AbsendenButtonEnabled { get; set; } = true;

        #endregion

        #region constructor
        public Warenkorb() : base("Warenkorb")
        {
        }

        #endregion

        #region Eventi
        /// <summary>
        /// Navigation does not stop this method, so LoadingPanelText is still set when the cart is
        /// empty and a redirect is requested.
        /// </summary>
        protected override void OnJaldafenInitialized()
        {
            // The two false arguments request client-side navigation that adds a history entry
            // instead of replacing the current one.
            if (_AppDataManager.Warenkorb.Count == 0)
                _NavigationManager.NavigateTo("/LandingPage", false, false);

            // Text shown by the DxLoadingPanel in BuildMain while an order is being sent.
            LoadingPanelText = "Senden ...";
        }

        /// <summary>
        /// Handles the grid's CustomizeSummaryDisplayText event for the total row built by
        /// AddSumItem.
        /// </summary>
        void OnCustomizeSummaryDisplayText(GridCustomizeSummaryDisplayTextEventArgs e)
        {
            // Only Sum items are reformatted; the replacement text uses the group-separated "n2"
            // format instead of the "0.00" set as ValueDisplayFormat, e.g. a sum of 1234.5 shows
            // as 1,234.50 under en-US culture and 1.234,50 under de-DE.
            if (e.Item.SummaryType == GridSummaryItemType.Sum)
            {
                // Convert.ToDecimal turns a null summary value into 0, so an empty column sums
                // display as 0.00 in the current culture's form.
                e.DisplayText = string.Format("{0}", Convert.ToDecimal(e.Value)
                    .ToString("n2"));

            }

        }


        #endregion
        #region Button Eventi

        /// <summary>
        /// Sends the order once per page instance. The send button is switched off after a sent
        /// order, so a second click cannot resend; after a failure it stays on. The result text is
        /// shown in the popup for both success and failure.
        /// </summary>
        protected async void OnAbschickenClicked(MouseEventArgs args)
        {
            // The handler is passed as an Action, so the EventCallback re-renders when it returns
            // at its first await; that render is what shows the loading panel during the call.
            ShowLoadingPanel = true;

            // SaveBestellung catches its own exceptions, so ris always arrives here with Success
            // and Message set for the popup.
            OfCallResult ris = await SaveBestellung();
            if (ris.Success)
            {
                ShowError("Vielen Dank. Ihre Bestellung wurde verschickt.");
            }
            else
            {
                ShowError(ris.Message);
            }
            ShowLoadingPanel = false;
            // Success gives false and disables the send button; a failed send gives true and
            // leaves it usable for another try.
            AbsendenButtonEnabled = !ris.Success;
            // The part of an async void handler after its first await is not tracked by the
            // EventCallback, so this explicit render is what shows the popup text, hides the
            // loading panel and applies the button state.
            await InvokeAsync(StateHasChanged);


        }

        /// <summary>
        /// Used both by the Home button in the header and by the "Weiter einkaufen" button.
        /// </summary>
        protected void OnGoBackClicked(MouseEventArgs args)
        {
            _NavigationManager.NavigateTo("/LandingPage", false, false);
        }

        /// <summary>
        /// Empties the cart in place and leaves the page, because OnJaldafenInitialized would
        /// redirect from an empty cart anyway.
        /// </summary>
        protected void OnClearWarenkorbClicked(MouseEventArgs args)
        {
            // Clears the list the grid is bound to, not a copy.
            _AppDataManager.Warenkorb.Clear();
            _NavigationManager.NavigateTo("/LandingPage", false, false);
        }

        #endregion

        #region private function

        /// <summary>
        /// Builds one request holding every cart position, sends it, and maps the reply or any
        /// exception into an OfCallResult for the caller.
        /// </summary>
        private async Task<OfCallResult> SaveBestellung()
        {
            // Success is only ever set to false in this method; a reply with Success true leaves
            // ritorno as constructed.
            OfCallResult ritorno = new OfCallResult();
            OfosProto.AddBestellungResponse grpcCallResult = new OfosProto.AddBestellungResponse();
            // The whole cart goes out in one request, authenticated by the token held in
            // _AppDataManager.
            OfosProto.AddBestellungRequest grpcRequest = new OfosProto.AddBestellungRequest()
            {
                Token = _AppDataManager.C7Token
            };

            // Positions are added in cart order; an empty cart yields a request with no
            // Bestellungen, which this method still sends.
            foreach (var posizione in _AppDataManager.Warenkorb)
            {
                grpcRequest.Bestellungen.Add(posizione.ConvertToProto(posizione));
            }


            try
            {

                // Any exception from the call, including transport failures, lands in the catch
                // below and becomes a failure message, so nothing is thrown to
                // OnAbschickenClicked.
                grpcCallResult = await _JaldafenServiceClient.AddBestellungAsync(grpcRequest);
                // A server-side refusal reported through Success false carries its own Message,
                // which is passed on unchanged.
                if (!grpcCallResult.Success)
                {
                    ritorno.Success = false;
                    ritorno.Message = grpcCallResult.Message;
                }
            }
            catch (Exception err)
            {
                ritorno.Success = false;
                ritorno.Message = err.Message;
            }

            // Only a sent order empties the cart; after a failure it stays, so it can be sent again.
            if (ritorno.Success)
                _AppDataManager.Warenkorb.Clear();

            // On failure Message holds either the server text or the exception text.
            return ritorno;
        }

        /// <summary>
        /// Called from the remove button in each grid row with that row's Id; non-positive Ids are
        /// ignored.
        /// </summary>
        private async void OnRemoveItemClicked(int bestellNr)
        {
            if (bestellNr <= 0)
                return;

            // Linear search for the first position whose Id matches; with duplicate Ids only the
            // first one is removed.
            int RemoveIndex = 0;
            // If no position matches, the loop runs to the end and RemoveIndex equals Count.
            foreach (var position in _AppDataManager.Warenkorb)
            {
                if (position.Id == bestellNr)
                {
                    break;
                }
                RemoveIndex++;
            }

            // The upper bound check is what skips a missing Id, e.g. with Ids 5, 7, 9 a click for
            // 7 gives index 1 and removes it, while a click for 4 gives index 3, equal to Count,
            // and removes nothing.
            if (RemoveIndex >= 0 && RemoveIndex < _AppDataManager.Warenkorb.Count)
            {
                _AppDataManager.Warenkorb.RemoveAt(RemoveIndex);
                // The grid does not see in-place list changes on its own, so the Netto, Steuer and
                // Total sums are recomputed before the re-render.
                Grid.RefreshSummary();
                await InvokeAsync(StateHasChanged);
            }
        }

        #endregion

        #region Layout

        /// <summary>
        /// Sequence numbers are fixed per call site so Blazor's diff can match frames across
        /// renders; the nested RenderFragment lambdas and regions each start their own numbering at
        /// 0.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Static markup emitted into the page body that links the site stylesheet and adds the
            // header-rightlocal padding used by BuildHeader.
            builder.AddMarkupContent(0, "<head><link href=\"/css/c7.css\" rel=\"stylesheet\">\r\n\r\n    <style>\r\n\r\n        .header-rightlocal {\r\n            padding-top: 45px;\r\n        }\r\n\r\n    </style></head>\r\n\r\n");

            // HeadContent places the description meta tag in the document head, filled from
            // PageDescription.
            builder.OpenComponent<HeadContent>(1);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(head =>
            {
                head.OpenElement(0, "meta");
                head.AddAttribute(1, "name", "description");
                head.AddAttribute(2, "content", PageDescription);
                head.CloseElement();
            }));
            builder.CloseComponent();

            // The page body is built by BuildPageContent inside a medium-sized DxFormLayout.
            builder.OpenComponent<DxFormLayout>(3);
            builder.AddComponentParameter(4, "ItemSizeMode", SizeMode.Medium);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildPageContent);
            builder.CloseComponent();

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "target-container");
            // An empty container whose click sets PopupVisible to true, opening the message popup
            // below.
            builder.AddAttribute<MouseEventArgs>(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { PopupVisible = true; }));
            builder.CloseElement();

            builder.OpenComponent<DxPopup>(9);
            builder.AddComponentParameter(10, "HeaderText", "System-Meldung");
            builder.AddComponentParameter(11, "CssClass", "loginpopupfontsize");
            builder.AddComponentParameter(12, "BodyCssClass", "popuptext");
            builder.AddComponentParameter(13, "HeaderCssClass", "popuptext");
            builder.AddComponentParameter(14, "FooterCssClass", "popuptext");
            builder.AddComponentParameter(15, "ShowFooter", true);
            // The popup's visibility is two-way bound to PopupVisible: this value drives it and
            // the VisibleChanged callback writes back when the popup closes itself, so a later
            // render does not reopen it.
            builder.AddComponentParameter(16, "Visible", PopupVisible);
            builder.AddComponentParameter(17, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { PopupVisible = value; }));
            builder.AddAttribute(18, "Content", (RenderFragment)(content =>
            {
                content.OpenElement(0, "p");
                // Fehlertext is the popup body, used for both success and error messages.
                content.AddContent(1, Fehlertext);
                content.CloseElement();
            }));
            // The footer template ignores the popup info and renders one OK button that closes the
            // popup by clearing PopupVisible.
            builder.AddAttribute(19, "FooterTemplate", (RenderFragment<IPopupElementInfo>)(popupInfo => footer =>
            {
                footer.OpenElement(0, "button");
                footer.AddAttribute(1, "class", "btnpopup");
                footer.AddAttribute(2, "style", "max-width: 140px; align-self: center; margin-bottom: 10px;");
                footer.AddAttribute<MouseEventArgs>(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { PopupVisible = false; }));
                footer.AddContent(4, Translator.Translate(PageName, "OK", "OK"));
                footer.CloseElement();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// While ShowSpinner is set only the spinner is rendered; otherwise header, main area and
        /// an empty footer.
        /// </summary>
        private void BuildPageContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "container");
            if (ShowSpinner)
            {
                builder.OpenComponent<DxFormLayoutItem>(2);
                builder.AddComponentParameter(3, "CaptionPosition", CaptionPosition.Vertical);
                builder.AddComponentParameter(4, "ColSpanMd", 12);
                builder.AddAttribute(5, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.AddMarkupContent(0, "<div class=\"spinner\"></div>");
                }));
                builder.CloseComponent();
            }
            else
            {
                // Regions give BuildHeader and BuildMain their own sequence ranges, so their
                // internal numbers can start at 0 without clashing with this method.
                builder.OpenRegion(6);
                BuildHeader(builder);
                builder.CloseRegion();

                builder.OpenRegion(7);
                BuildMain(builder);
                builder.CloseRegion();

                builder.AddMarkupContent(8, "<footer></footer>");
            }
            builder.CloseElement();
        }

        /// <summary>
        /// Logo, translated title, the greeting from _AppDataManager.HelloMsg, and a Home and a
        /// login button on the right.
        /// </summary>
        private void BuildHeader(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "header");
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "row");
            builder.AddMarkupContent(3, "<div style=\"width: auto; display: inline-block;\"><img src=\"images/jaldafen_logo_new.png\" style=\"width:260px;height:98px;cursor:pointer;margin-top: 30px;\" href=\"#home\" tabindex=\"1\" alt=\"Logo Jaldafen\" aria-label=\"Logo Jaldafen\"></div>\r\n\r\n                ");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "header-rightlocal");
            builder.AddAttribute(6, "style", "width: auto; display: inline-block;");
            builder.OpenElement(7, "h4");
            builder.AddContent(8, Translator.Translate(PageName, "TITEL_TEXT", "Ordermanagement-System"));
            builder.CloseElement();
            builder.OpenElement(9, "h6");
            builder.AddContent(10, _AppDataManager.HelloMsg);
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "style", "width: auto;display: inline-block;float: right !important;margin-right: 50px !important;padding-right: 0px !important;margin-left: auto;");
            builder.AddAttribute(13, "class", "anmeldenbuttonrightside");

            builder.OpenComponent<DxButton>(14);
            builder.AddComponentParameter(15, "class", "orientbutton");
            builder.AddComponentParameter(16, "style", "margin-right: 12px; padding-top: 5px;");
            builder.AddComponentParameter(17, "RenderStyle", ButtonRenderStyle.Secondary);
            builder.AddComponentParameter(18, "Text", "Home");
            builder.AddComponentParameter(19, "RenderStyleMode", ButtonRenderStyleMode.Outline);
            // Home reuses OnGoBackClicked and goes to the landing page without touching the cart.
            builder.AddComponentParameter(20, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnGoBackClicked));
            builder.AddComponentParameter(21, "title", "Home");
            builder.CloseComponent();

            builder.OpenComponent<DxButton>(22);
            builder.AddComponentParameter(23, "class", "orientbutton");
            builder.AddComponentParameter(24, "style", "padding-top: 5px;");
            builder.AddComponentParameter(25, "Text", LoginButtonText);
            builder.AddComponentParameter(26, "title", "Kunden-Anmeldung bei Jaldafen");
            builder.AddComponentParameter(27, "RenderStyle", ButtonRenderStyle.Secondary);
            // LoginButtonText and OnLoginClicked come from the base component.
            builder.AddComponentParameter(28, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnLoginClicked));
            builder.CloseComponent();

            builder.CloseElement();

            builder.AddMarkupContent(29, "<div class=\"row\"><br>\r\n                    <br></div>");
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Page title, the grid wrapped in a loading panel, and the three action buttons, each
        /// added through AddButtonItem with its own region sequence.
        /// </summary>
        private void BuildMain(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "main");
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "row");

            builder.OpenComponent<DxFormLayoutItem>(3);
            builder.AddComponentParameter(4, "CaptionPosition", CaptionPosition.Vertical);
            builder.AddComponentParameter(5, "ColSpanMd", 12);
            builder.AddAttribute(6, "ChildContent", (RenderFragment<object>)(context => title =>
            {
                title.OpenElement(0, "h1");
                title.AddContent(1, Translator.Translate(PageName, "TITEL_TEXT", "Warenkorb"));
                title.CloseElement();
                title.AddMarkupContent(2, "\r\n                 <br>");
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxLoadingPanel>(7);
            // IsContentBlocked keeps the grid from being used while an order is being sent.
            builder.AddComponentParameter(8, "IsContentBlocked", true);
            builder.AddComponentParameter(9, "CloseOnClick", true);
            builder.AddComponentParameter(10, "Text", LoadingPanelText);
            builder.AddComponentParameter(11, "ApplyBackgroundShading", true);
            builder.AddComponentParameter(12, "Visible", ShowLoadingPanel);
            // With CloseOnClick the user can dismiss the panel; this callback writes false back so
            // the next render does not show it again.
            builder.AddComponentParameter(13, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { ShowLoadingPanel = value; }));
            builder.AddAttribute(14, "ChildContent", (RenderFragment)(panel =>
            {
                panel.OpenComponent<DxFormLayoutItem>(0);
                panel.AddComponentParameter(1, "CaptionPosition", CaptionPosition.Vertical);
                panel.AddComponentParameter(2, "ColSpanMd", 12);
                // The grid is rendered inside the loading panel so the panel covers exactly the
                // grid area.
                panel.AddAttribute(3, "ChildContent", (RenderFragment<object>)(context => BuildGrid));
                panel.CloseComponent();
            }));
            builder.CloseComponent();

            AddButtonItem(builder, 15, Translator.Translate(PageName, "BTT_SHOPAG", "Weiter einkaufen"), "width:165px; padding-top: 5px;", true, OnGoBackClicked);
            // Enabled follows AbsendenButtonEnabled at render time, so it changes only after a
            // re-render.
            AddButtonItem(builder, 16, Translator.Translate(PageName, "BTT_SEND", "Abschicken"), "padding-top: 5px;", AbsendenButtonEnabled, OnAbschickenClicked);
            AddButtonItem(builder, 17, Translator.Translate(PageName, "BTT_WKCLEAR", "Warenkorb löschen"), "width: 180px; padding-top: 5px;", true, OnClearWarenkorbClicked);

            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// The grid receives the cart list itself as Data and uses Id as its key, which is also the
        /// value passed to OnRemoveItemClicked.
        /// </summary>
        private void BuildGrid(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGrid>(0);
            builder.AddComponentParameter(1, "Data", _AppDataManager.Warenkorb);
            builder.AddComponentParameter(2, "CustomizeSummaryDisplayText", new Action<GridCustomizeSummaryDisplayTextEventArgs>(OnCustomizeSummaryDisplayText));
            builder.AddComponentParameter(3, "KeyFieldName", "Id");
            builder.AddAttribute(4, "Columns", (RenderFragment)(columns =>
            {
                AddDataColumn(columns, 0, "Id", "Id", null, "60", true);
                // Datum is defined but hidden; "d" is the short date format.
                AddDataColumn(columns, 1, "Datum", "Datum", "d", "100", false);
                AddDataColumn(columns, 2, "ArtikelId", "Nummer", null, "150", true);
                AddDataColumn(columns, 3, "ArtikelBezeichnung", "Artikel", null, null, true);
                AddDataColumn(columns, 4, "Menge", "Menge", "n2", "100", true);
                AddDataColumn(columns, 5, "Preis", "Preis", "n2", "100", true);
                AddDataColumn(columns, 6, "Rabatt", "Rabatt", "n2", "100", true);
                AddDataColumn(columns, 7, "Netto", "Netto", "n2", "100", true);
                AddDataColumn(columns, 8, "Steuer", "Steuer", "n2", "100", true);
                AddDataColumn(columns, 9, "Total", "Total", "n2", "100", true);

                // A second column over Id that shows a remove button instead of the number and is
                // left out of exports.
                columns.OpenComponent<DxGridDataColumn>(10);
                columns.AddComponentParameter(11, "FieldName", "Id");
                columns.AddComponentParameter(12, "Caption", "Entfernen");
                columns.AddComponentParameter(13, "Width", "100");
                columns.AddComponentParameter(14, "ExportEnabled", false);
                columns.AddComponentParameter(15, "TextAlignment", GridTextAlignment.Center);
                columns.AddAttribute(16, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(bestnr => cell =>
                {
                    // The unboxing cast requires the Id value to be a boxed int; nr is captured
                    // per cell so each button removes its own row.
                    int nr = (int)bestnr.Value;
                    cell.OpenComponent<DxButton>(0);
                    cell.AddComponentParameter(1, "RenderStyle", ButtonRenderStyle.Secondary);
                    cell.AddComponentParameter(2, "style", "width: 70px;");
                    cell.AddComponentParameter(3, "class", "orientbutton");
                    cell.AddComponentParameter(4, "RenderStyleMode", ButtonRenderStyleMode.Outline);
                    cell.AddComponentParameter(5, "IconCssClass", "btn-icon-remove-white filter-btnicon-white");
                    cell.AddComponentParameter(6, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnRemoveItemClicked(nr)));
                    cell.CloseComponent();
                }));
                // Renders an empty paragraph in the filter row so this column offers no filter
                // editor.
                columns.AddAttribute(17, "FilterRowCellTemplate", (RenderFragment<GridDataColumnFilterRowCellTemplateContext>)(filtercontext => filter =>
                {
                    filter.AddMarkupContent(0, "<p></p>");
                }));
                columns.CloseComponent();
            }));
            // Sums of Netto, Steuer and Total; their text is reformatted by
            // OnCustomizeSummaryDisplayText.
            builder.AddAttribute(5, "TotalSummary", (RenderFragment)(summary =>
            {
                AddSumItem(summary, 0, "Netto");
                AddSumItem(summary, 1, "Steuer");
                AddSumItem(summary, 2, "Total");
            }));
            // Replaces the placeholder Grid instance with the rendered grid after each render, so
            // RefreshSummary acts on the visible one.
            builder.AddComponentReferenceCapture(6, value => Grid = (IGrid)value);
            builder.CloseComponent();
        }

        /// <summary>
        /// A null displayFormat or width leaves that parameter unset so the grid default applies;
        /// the region lets every call reuse sequences 0 to 5.
        /// </summary>
        private static void AddDataColumn(RenderTreeBuilder builder, int sequence, string fieldName, string caption, string displayFormat, string width, bool visible)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxGridDataColumn>(0);
            builder.AddComponentParameter(1, "FieldName", fieldName);
            builder.AddComponentParameter(2, "Caption", caption);
            if (displayFormat != null)
                builder.AddComponentParameter(3, "DisplayFormat", displayFormat);
            if (width != null)
                builder.AddComponentParameter(4, "Width", width);
            builder.AddComponentParameter(5, "Visible", visible);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Each call adds one Sum item for the named field, wrapped in a region so the inner
        /// sequences can repeat.
        /// </summary>
        private static void AddSumItem(RenderTreeBuilder builder, int sequence, string fieldName)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxGridSummaryItem>(0);
            builder.AddComponentParameter(1, "SummaryType", GridSummaryItemType.Sum);
            builder.AddComponentParameter(2, "FieldName", fieldName);
            builder.AddComponentParameter(3, "ValueDisplayFormat", "0.00");
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Wraps one DxButton in a DxFormLayoutItem spanning 2 of 12 medium columns; text, style,
        /// enabled state and handler are captured when the fragment is built, so each render picks
        /// up the current values.
        /// </summary>
        private void AddButtonItem(RenderTreeBuilder builder, int sequence, string text, string style, bool enabled, Action<MouseEventArgs> onClick)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxFormLayoutItem>(0);
            builder.AddComponentParameter(1, "CaptionPosition", CaptionPosition.Vertical);
            builder.AddComponentParameter(2, "ColSpanMd", 2);
            builder.AddAttribute(3, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<DxButton>(0);
                item.AddComponentParameter(1, "Text", text);
                item.AddComponentParameter(2, "Enabled", enabled);
                item.AddComponentParameter(3, "style", style);
                item.AddComponentParameter(4, "class", "orientbutton");
                item.AddComponentParameter(5, "RenderStyle", ButtonRenderStyle.Secondary);
                item.AddComponentParameter(6, "RenderStyleMode", ButtonRenderStyleMode.Outline);
                item.AddComponentParameter(7, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
                item.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        #endregion

    }
}
