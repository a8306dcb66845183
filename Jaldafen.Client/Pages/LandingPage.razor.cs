/*
 * Shows a product catalogue page: a header with cart, home, register and login buttons, a main
 * area with product groups or articles, an error popup and a login popup, all built by hand in
 * BuildRenderTree. On start it loads shared lookup lists into the injected AppData, then reads the
 * articles for the current category and re-renders. Later, the route value, a category click or a
 * login reloads the articles through ReadArtikelStammdaten, which clears ShowSpinner after every
 * attempt. ShowModus picks which of three grids the main area renders: all active article groups,
 * the customer's own groups, or the loaded article list.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Jaldafen.Client.Helper;
using Jaldafen.Client.Pages.Components;
using Jaldafen.Client.Services;
using Jaldafen.Shared.BOS;
using OfosProto;

namespace Jaldafen.Client.Pages
{
    /// <summary>
    /// The route segment is optional and must parse as an int, so a bare /LandingPage leaves
    /// childId null and a non-numeric segment does not match this route.
    /// </summary>
    [Microsoft.AspNetCore.Components.Route("/LandingPage/{childId:int?}")]
    public class LandingPage : JaldafenComponentBase
    {
        [Microsoft.AspNetCore.Components.Parameter]
        public int? childId { get; set; } = null;

        [Microsoft.AspNetCore.Components.Inject]
        private ViewOptionService? _ViewOption { get; set; }

        [Microsoft.AspNetCore.Components.Inject]
        public AppData _AppDataManager { get; set; }

        /// <summary>
        /// Mirrors whether the user is a customer: ReadArtikelStammdaten sets it from AppData on
        /// every load, and a logout in LoginWasClicked clears it.
        /// </summary>
        public bool KatVisible {  get; set; } = false;

        /// <summary>
        /// Wraps the same backing list that ReadArtikelStammdaten replaces and the "P" grid
        /// renders, so assigning it changes what the next render shows.
        /// </summary>
        public List<OFArtikel> KategorienList
        {
            get
            {
                return _ArtikelList;
            }
            set
            {
                _ArtikelList = value;
            }
        }

        /// <summary>
        /// CSS class for the header's button container; LoginWasClicked switches it between the two
        /// class names depending on the login state.
        /// </summary>
        public string AnmeldeButtonBehavior { get; set; } = "anmeldenbuttonrightside";

        public string HelloMsg = string.Empty;

        public string ToDos = string.Empty;

        /// <summary>
        /// Sent with every article request; an empty ArtikelkatId is also what ShowModus reads as
        /// "no category chosen".
        /// </summary>
        public string ArtikelkatId { get; set; } =  string.Empty;

        public string ArtikelSubkatId { get; set; } = string.Empty;

        private List<OFArtikel> _ArtikelList = new List<OFArtikel>();

        /// <summary>
        /// Set by the first parameter set; the first load runs from OnJaldafenInitialized.
        /// </summary>
        private bool _ParameterGesetzt = false;

        public LandingPage():base("LandingPage")
        {

        }

   
        /// <summary>
        /// The caller cannot await an async void method, so this runs up to its first await and
        /// returns. The steps after it finish later, in this order: caches first, then articles,
        /// then a final re-render.
        /// </summary>
        protected override async void OnJaldafenInitialized()
        {
            base.OnJaldafenInitialized();
            await FillEarlyCaches();
            await ReadArtikelStammdaten();
            await InvokeAsync(StateHasChanged);
        }

        protected override Task OnParametersSetAsync()
        {
            // Only route values 1 to 4 map to a category id, as two-digit strings. For example, 3
            // becomes "03". Any other value, or no value, leaves ArtikelkatId as it was. The
            // spinner is switched on for every parameter set, and ReadArtikelStammdaten is what
            // switches it off again.
            if(childId != null)
            {
                if(childId == 1)
                {
                    ArtikelkatId = "01";
                }
                if (childId == 2)
                {
                    ArtikelkatId = "02";
                }
                if (childId == 3)
                {
                    ArtikelkatId = "03";
                }
                if (childId == 4)
                {
                    ArtikelkatId = "04";
                }
             }
             // Setting this flag here means every navigation to this route starts on the spinner
             // until a load finishes. A page reused for a new route value loads here.
             ShowSpinner = true;
             // The first parameter set only records that it happened and leaves the load to
             // initialization, so the articles are not requested twice on start.
             if (!_ParameterGesetzt)
             {
                 _ParameterGesetzt = true;
                 return base.OnParametersSetAsync();
             }
             // Later sets load directly. For example, moving from /LandingPage/1 to /LandingPage/3
             // on the same instance changes ArtikelkatId from "01" to "03" and reloads with that
             // id.
             return ReadArtikelStammdaten();
        }

        /// <summary>
        /// Requests the articles for the current category and subcategory and puts them in
        /// _ArtikelList. Initialization, parameter changes, category clicks and logins all call it.
        /// It catches every exception and always clears the spinner, so callers need no error
        /// handling of their own.
        /// </summary>
        private async Task ReadArtikelStammdaten()
        {
            // Recomputed on every load, so a login or logout between loads changes KatVisible the
            // next time articles are read.
            if (_AppDataManager.UserKunde)
            {
                KatVisible = true;
            } else
            {
                KatVisible = false;
            }
            // Token, language, customer id and both category ids all come from shared state at
            // call time, so whatever those hold right now decides which articles come back.
            ReadArtikelRequest lRequest = new ReadArtikelRequest()
            {
                Token = _AppDataManager.C7Token,
                SprachCode = _AppDataManager.SelectedSprache.Id,
                KundeId = _AppDataManager.UserKundeId,
                ArtikelkatId = ArtikelkatId,
                ArtikelsubkatId = ArtikelSubkatId
            };

            ReadArtikelResponse? lResponse = new ReadArtikelResponse();

            try
            {
                lResponse = await _JaldafenServiceClient.ReadArtikelAsync(lRequest);
                // Only a successful response replaces the list. A failed one, or an exception,
                // keeps the previous articles on screen and reports through ShowError.
                if (lResponse.Success)
                {
                    _ArtikelList = lResponse.Artikel.ToList();
                }
                else
                {
                    ShowError(lResponse.Message);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            finally
            {
                // In finally, so the spinner goes off after success, a failed response and an
                // exception alike.
                ShowSpinner = false;
            }
            // Marshals the re-render onto the renderer's context, because this method can resume
            // after an await started from an async void handler.
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Loads the shared lookup lists once into AppData, where other pages and the "A" grid read
        /// them. Errors are only written to Fehlertext, the text the error popup displays.
        /// </summary>
        protected async Task FillEarlyCaches()
        {
            try
            {
                ReadCachedDataRequest lCachedRequest = new ReadCachedDataRequest()
                {
                    Token = _AppDataManager.C7Token,
                    SprachCode = _AppDataManager.SelectedSprache.Id
                };
                ReadEarlyCachedDataResponse lResponse = await _JaldafenServiceClient.ReadEarlyCachedDataAsync(lCachedRequest);
                if (lResponse.Success)
                {
                    // Each list is copied into a new List, replacing whatever AppData held before.
                    _AppDataManager.Laender = lResponse.Laender.ToList();
                    _AppDataManager.Sprachen = lResponse.Sprachen.ToList();
                    _AppDataManager.Artikelgruppen = lResponse.ArtikelGruppen.ToList();
                    _AppDataManager.ArtikelSubgruppen = lResponse.ArtikelSubgruppen.ToList();
                }
                else
                {
                    // Only the message is stored here. PopupVisible is not touched, so the text
                    // appears when the error popup is next opened.
                    Fehlertext = lResponse.Message;
                }

            }
            catch (Exception ex)
            {
                Fehlertext = ex.Message;
            }

        }

        /// <summary>
        /// Runs after the inherited login flow. A logged-in user gets a fresh article read, which
        /// picks up the customer id. A logged-out user goes back to no category and no customer
        /// grid.
        /// </summary>
        protected override async void LoginWasClicked()
        {
            SetAbmeldenText();
            if (_AppDataManager.Angemeldet)
            {
                // ReadArtikelStammdaten renders once with the old button class. The class switches
                // only on the render at the end of this method.
                await ReadArtikelStammdaten();
                AnmeldeButtonBehavior = "anmeldenbuttonrightsideangemeldet";
            } else
            {
                // Clearing the category makes ShowModus fall back to the all-groups grid, because
                // KatVisible and the customer checks now see a visitor.
                ArtikelkatId = string.Empty;
                KatVisible = false;
                AnmeldeButtonBehavior = "anmeldenbuttonrightside";
            }
            await InvokeAsync(StateHasChanged);
        }

        protected void OnWarenkorbClicked(MouseEventArgs args)
        {
            // With forceLoad false the navigation stays inside the running client app instead of
            // reloading the page from the server.
            _NavigationManager.NavigateTo("/Warenkorb", false);
        }

        /// <summary>
        /// Bound to each KategorieComp's OnKategorieSet callback. It stores the chosen category and
        /// subcategory ids, then reloads. ReadArtikelStammdaten reads these fields, so they must be
        /// set before the call.
        /// </summary>
        private async void KategorieSetHandler(OFKAtSubKat pKat)
        {
            ArtikelkatId = pKat.ArtikelKategorieId;
            ArtikelSubkatId = pKat.ArtikelSubKategorieId;
            // The spinner is shown while the reload runs. ReadArtikelStammdaten clears it and
            // re-renders.
            ShowSpinner = true;
            await ReadArtikelStammdaten();
        }

        /// <summary>
        /// Clears the category and sets the one-shot ShowThemAll flag, so the next ShowModus read
        /// returns the all-groups grid even for a customer.
        /// </summary>
        private async void  OnKategorienauswahlClicked(MouseEventArgs args)
        {
            ArtikelkatId = string.Empty;
            ShowThemAll = true;
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// One-shot flag: the ShowModus getter resets it the first time it is read, so it affects a
        /// single render only.
        /// </summary>
        public bool ShowThemAll { get; set; }

        /// <summary>
        /// Returns "A" (all groups), "K" (customer groups) or "P" (articles). Customers get "P"
        /// whenever ArtikelkatId is set and "K" otherwise, whatever their group count, because the
        /// later check overrides the earlier branch. Visitors get "A" when no category is set and
        /// "P" otherwise. For example, a customer with ArtikelkatId "02" gets "P", and with "" gets
        /// "K".
        /// </summary>
        public string ShowModus
        {
            get
            {
                string lModus = "A";
                if (_AppDataManager.UserKunde)
                {
                    if (ShowThemAll)
                    {
                        // The getter has a side effect here, so every extra read of ShowModus
                        // during a render would use up the flag.
                        ShowThemAll = false;
                        return "A";
                    }
                    if (_AppDataManager.KundenArtikelGruppen.Count > 1)
                    {
                        lModus = "K";
                    }  else if (string.IsNullOrEmpty(ArtikelkatId))
                    {
                        lModus = "K"; 
                    } else
                    {
                        lModus = "P";
                    }  
                    // Applied after the group-count branch and overrides it, so a chosen category
                    // always wins for customers.
                    if (! string.IsNullOrEmpty(ArtikelkatId))
                    {
                        lModus = "P";
                    }
                } else if (string.IsNullOrEmpty(ArtikelkatId))
                {
                    lModus = "A";
                } else
                {
                    lModus = "P";
                }
                return lModus;
            }
        }  
        /// <summary>
        /// Only clears the category; no articles are reloaded. ShowModus then returns "A" or "K",
        /// which do not show _ArtikelList.
        /// </summary>
        private async void OnHomeClicked(MouseEventArgs args)
        {
            ArtikelkatId = string.Empty;
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Renders without a .razor template. Each AddX call carries a fixed sequence number, and
        /// the diffing relies on each number staying tied to the same place in the code. New calls
        /// need unused numbers rather than renumbering the existing ones.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<link rel=\"stylesheet\" href=\"/css/TORRIRIA.css\">\r\n\r\n");
            builder.AddMarkupContent(1, "<style>\r\n\r\n    .header-rightlocal {\r\n        padding-top: 45px;\r\n    }\r\n\r\n    .btn-icon-kategorie {\r\n        width: 24px;\r\n        height: 24px;\r\n        background-image: url(\"/images/category.svg\");\r\n    }\r\n\r\n</style>\r\n\r\n");

            builder.OpenComponent<DxFormLayout>(2);
            builder.AddAttribute(3, "ItemSizeMode", SizeMode.Medium);
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenElement(5, "div");
                layout.AddAttribute(6, "class", "container");
                // While the spinner is on, the whole header and main area are replaced by one
                // spinner item. Buttons and grids only appear once a load has cleared ShowSpinner.
                if (ShowSpinner)
                {
                    layout.OpenComponent<DxFormLayoutItem>(7);
                    layout.AddAttribute(8, "CaptionPosition", CaptionPosition.Horizontal);
                    layout.AddAttribute(9, "ColSpanMd", 12);
                    layout.AddAttribute(10, "Template", (RenderFragment<object>)(context => spinner =>
                    {
                        spinner.AddMarkupContent(11, "<div class=\"spinner\"></div>");
                    }));
                    layout.CloseComponent();
                }
                else
                {
                    layout.OpenElement(12, "header");
                    layout.OpenElement(13, "div");
                    layout.AddAttribute(14, "class", "row");
                    layout.AddMarkupContent(15, "<div style=\"width: auto; display: inline-block;\"><img src=\"images/ofos_logo_new.png\" style=\"width:260px;height:98px;cursor:pointer;margin-top: 30px;\" href=\"#home\" tabindex=\"1\" alt=\"Logo Ofos\" aria-label=\"Logo Ofos\"></div>\r\n\r\n                ");

                    layout.OpenElement(16, "div");
                    layout.AddAttribute(17, "class", "header-rightlocal");
                    layout.AddAttribute(18, "style", "width: auto; display: inline-block;");
                    layout.OpenElement(19, "h4");
                    layout.AddContent(20, Translator.Translate(PageName, "TITEL_TEXT", "Ordermanagement-System"));
                    layout.CloseElement();
                    layout.AddMarkupContent(21, "\r\n                    ");
                    layout.OpenElement(22, "h6");
                    // Reads the greeting from AppData on each render, so a change there shows up
                    // on the next render of this page.
                    layout.AddContent(23, _AppDataManager.HelloMsg);
                    layout.CloseElement();
                    layout.CloseElement();
                    layout.AddMarkupContent(24, "\r\n              \r\n                ");

                    layout.OpenElement(25, "div");
                    layout.AddAttribute(26, "style", "width: auto;display: inline-block;float: right !important;margin-right: 50px !important;padding-right: 0px !important;margin-left: auto;");
                    layout.AddAttribute(27, "class", AnmeldeButtonBehavior);

                    layout.OpenComponent<DxButton>(28);
                    layout.AddAttribute(29, "class", "orientbutton");
                    layout.AddAttribute(30, "style", "margin-right: 12px; padding-top: 5px;");
                    layout.AddAttribute(31, "RenderStyle", ButtonRenderStyle.Primary);
                    layout.AddAttribute(32, "Text", "Warenkorb");
                    layout.AddAttribute(33, "RenderStyleMode", ButtonRenderStyleMode.Outline);
                    layout.AddAttribute(34, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnWarenkorbClicked));
                    layout.AddAttribute(35, "title", "Warenkorb");
                    // The cart button is shown only while AppData reports cart entries.
                    layout.AddAttribute(36, "Visible", _AppDataManager.HasWarenkorbEntries);
                    layout.CloseComponent();
                    layout.AddMarkupContent(37, "\r\n                    ");

                    layout.OpenComponent<DxButton>(38);
                    layout.AddAttribute(39, "class", "orientbutton");
                    layout.AddAttribute(40, "style", "margin-right: 12px; padding-top: 5px;");
                    layout.AddAttribute(41, "RenderStyle", ButtonRenderStyle.Primary);
                    layout.AddAttribute(42, "Text", "Home");
                    layout.AddAttribute(43, "RenderStyleMode", ButtonRenderStyleMode.Outline);
                    layout.AddAttribute(44, "title", "Home");
                    layout.AddAttribute(45, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnHomeClicked));
                    layout.AddAttribute(46, "Visible", true);
                    layout.CloseComponent();
                    layout.AddMarkupContent(47, "\r\n\r\n                    ");

                    // Registrieren, for visitors only (OnRegisterClicked opens /Anmeldung).
                    layout.OpenRegion(47);
                    // Inside the region, sequence numbers restart at 0, so the numbers 0 to 7 here
                    // do not collide with the numbers outside it.
                    layout.OpenComponent<DxButton>(0);
                    layout.AddAttribute(1, "class", "orientbutton");
                    layout.AddAttribute(2, "style", "margin-right: 12px; padding-top: 5px;");
                    layout.AddAttribute(3, "RenderStyle", ButtonRenderStyle.Primary);
                    layout.AddAttribute(4, "RenderStyleMode", ButtonRenderStyleMode.Outline);
                    layout.AddAttribute(5, "Text", RegistrierungButtonText);
                    layout.AddAttribute(6, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnRegisterClicked));
                    // Hidden once the user is logged in.
                    layout.AddAttribute(7, "Visible", !_AppDataManager.Angemeldet);
                    layout.CloseComponent();
                    layout.CloseRegion();

                    // The login button is always shown; its text and click handling come from the
                    // inherited LoginButtonText and OnLoginClicked.
                    layout.OpenComponent<DxButton>(48);
                    layout.AddAttribute(49, "class", "orientbutton");
                    layout.AddAttribute(50, "style", "padding-top: 5px;");
                    layout.AddAttribute(51, "Text", LoginButtonText);
                    layout.AddAttribute(52, "title", "Kunden-Anmeldung bei Ofos");
                    layout.AddAttribute(53, "RenderStyle", ButtonRenderStyle.Primary);
                    layout.AddAttribute(54, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnLoginClicked));
                    layout.CloseComponent();
                    layout.CloseElement();

                    layout.AddMarkupContent(55, "\r\n\r\n                ");
                    layout.AddMarkupContent(56, "<div class=\"row\"><br>\r\n                    <br></div>");
                    layout.CloseElement();
                    layout.CloseElement();

                    layout.OpenElement(57, "main");
                    layout.OpenElement(58, "div");
                    layout.AddAttribute(59, "class", "row");
                    // ShowModus is read exactly once per render here, which keeps its ShowThemAll
                    // reset to one use.
                    switch (ShowModus)
                    {
                        case "A":
                            layout.OpenElement(60, "div");
                            layout.AddAttribute(61, "class", "col-md-12");
                            layout.OpenElement(62, "h4");
                            layout.AddContent(63, Translator.Translate(PageName, "PRODUK_TEXT", "Welche Produktline interessiert Sie?"));
                            layout.CloseElement();
                            layout.CloseElement();
                            // The null check covers renders that happen before FillEarlyCaches has
                            // filled the groups.
                            if (_AppDataManager.Artikelgruppen != null)
                            {
                                foreach (OFArtikelgruppe lGruppe in _AppDataManager.Artikelgruppen)
                                {
                                    // Only groups with status "A" get a tile. Each tile's
                                    // KategorieComp calls KategorieSetHandler when a category is
                                    // picked there.
                                    if (lGruppe.Status != "A")
                                    {
                                        continue;
                                    }
                                    layout.OpenElement(64, "div");
                                    layout.AddAttribute(65, "class", "col-md-4");
                                    layout.OpenComponent<KategorieComp>(66);
                                    layout.AddAttribute(67, "OnKategorieSet", EventCallback.Factory.Create<OFKAtSubKat>(this, KategorieSetHandler));
                                    layout.AddAttribute(68, "Artikelgruppe", lGruppe);
                                    layout.CloseComponent();
                                    layout.CloseElement();
                                }
                            }
                            break;
                        case "P":
                            layout.OpenElement(69, "div");
                            layout.AddAttribute(70, "class", "col-md-12");
                            layout.OpenElement(71, "h4");
                            layout.AddContent(72, Translator.Translate(PageName, "PRODUK_TEXT", "Unsere Produktpalette"));
                            layout.CloseElement();
                            layout.CloseElement();
                            // One ArtikelComp per loaded article, in the order the service
                            // returned them. An empty list renders only the heading.
                            foreach (OFArtikel lArtikel in _ArtikelList)
                            {
                                layout.OpenElement(73, "div");
                                layout.AddAttribute(74, "class", "col-md-4");
                                layout.OpenComponent<ArtikelComp>(75);
                                layout.AddAttribute(76, "Artikel", lArtikel);
                                layout.CloseComponent();
                                layout.CloseElement();
                            }
                            break;
                        case "K":
                            layout.OpenElement(77, "div");
                            layout.AddAttribute(78, "class", "col-md-12");
                            layout.OpenElement(79, "h4");
                            layout.AddContent(80, Translator.Translate(PageName, "PRODUK_TEXT", "Ihre Produktlinen"));
                            layout.CloseElement();
                            layout.CloseElement();
                            // Same tiles as the "A" grid, but built from the customer's own groups
                            // in AppData, with the same status "A" filter.
                            foreach (OFArtikelgruppe lGruppe in _AppDataManager.KundenArtikelGruppen)
                            {
                                if (lGruppe.Status != "A")
                                {
                                    continue;
                                }
                                layout.OpenElement(81, "div");
                                layout.AddAttribute(82, "class", "col-md-4");
                                layout.OpenComponent<KategorieComp>(83);
                                layout.AddAttribute(84, "OnKategorieSet", EventCallback.Factory.Create<OFKAtSubKat>(this, KategorieSetHandler));
                                layout.AddAttribute(85, "Artikelgruppe", lGruppe);
                                layout.CloseComponent();
                                layout.CloseElement();
                            }
                            break;
                    }
                    layout.CloseElement();
                    layout.CloseElement();
                    layout.AddMarkupContent(86, "<footer></footer>");
                }
                layout.CloseElement();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(87, "\r\n\r\n");

            builder.OpenElement(88, "div");
            builder.AddAttribute(89, "class", "target-container");
            // Clicking this container opens the error popup by setting PopupVisible.
            builder.AddAttribute(90, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { PopupVisible = true; }));
            builder.CloseElement();
            builder.AddMarkupContent(91, "\r\n");

            builder.OpenComponent<DxPopup>(92);
            builder.AddAttribute(93, "HeaderText", "System-Meldung");
            builder.AddAttribute(94, "CssClass", "loginpopupfontsize");
            builder.AddAttribute(95, "BodyCssClass", "popuptext");
            builder.AddAttribute(96, "HeaderCssClass", "popuptext");
            builder.AddAttribute(97, "FooterCssClass", "popuptext");
            builder.AddAttribute(98, "ShowFooter", true);
            builder.AddAttribute(99, "Visible", PopupVisible);
            // Visible and VisibleChanged form a two-way binding, so the popup closing itself
            // writes false back into PopupVisible.
            builder.AddAttribute(100, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool pValue) => { PopupVisible = pValue; }));
            builder.AddAttribute(101, "Content", (RenderFragment)(content =>
            {
                content.OpenElement(102, "p");
                content.AddContent(103, Fehlertext);
                content.CloseElement();
            }));
            builder.AddAttribute(104, "FooterTemplate", (RenderFragment<IPopupElementInfo>)(context => footer =>
            {
                footer.OpenElement(105, "button");
                footer.AddAttribute(106, "class", "btnpopup");
                footer.AddAttribute(107, "style", "max-width: 140px; align-self: center; margin-bottom: 10px;");
                // The OK button closes the popup the same way, by setting PopupVisible to false.
                footer.AddAttribute(108, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { PopupVisible = false; }));
                footer.AddContent(109, Translator.Translate(PageName, "OK", "OK"));
                footer.CloseElement();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(110, "\r\n\r\n\r\n");

            // The login popup, bound both ways to the inherited LoginVisible; its body hosts
            // LoginComp and its footer has the confirm and cancel buttons.
            builder.OpenComponent<DxPopup>(111);
            builder.AddAttribute(112, "Id", "LoginDialog");
            builder.AddAttribute(113, "HorizontalAlignment", HorizontalAlignment.Right);
            builder.AddAttribute(114, "VerticalAlignment", VerticalAlignment.Top);
            builder.AddAttribute(115, "CssClass", "loginpopupfontsize");
            builder.AddAttribute(116, "ShowFooter", true);
            builder.AddAttribute(117, "HeaderText", Translator.Translate(PageName, "LINDLG_TIT", "Anmelden"));
            builder.AddAttribute(118, "Visible", LoginVisible);
            builder.AddAttribute(119, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool pValue) => { LoginVisible = pValue; }));
            builder.AddAttribute(120, "BodyContentTemplate", (RenderFragment<IPopupElementInfo>)(context => body =>
            {
                body.OpenComponent<LoginComp>(121);
                // Stores the rendered LoginComp instance in LoginDialog, so the inherited OK and
                // cancel handlers can reach the dialog's inputs.
                body.AddComponentReferenceCapture(122, pValue => { LoginDialog = (LoginComp)pValue; });
                body.CloseComponent();
            }));
            builder.AddAttribute(123, "FooterContentTemplate", (RenderFragment<IPopupElementInfo>)(context => footer =>
            {
                footer.OpenComponent<DxButton>(124);
                footer.AddAttribute(125, "Text", Translator.Translate(PageName, "LINDLG_LI", "Anmelden"));
                footer.AddAttribute(126, "class", "orientbutton");
                footer.AddAttribute(127, "style", "font-size: 18px; padding-bottom: 6px;");
                footer.AddAttribute(128, "RenderStyle", ButtonRenderStyle.Primary);
                // The confirm button calls the inherited OnLoginOKClick, and the cancel button
                // below calls OnLoginCancelClick.
                footer.AddAttribute(129, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnLoginOKClick));
                footer.CloseComponent();
                footer.AddMarkupContent(130, "\r\n        <div style=\"width:10px;\"></div>\r\n        ");
                footer.OpenComponent<DxButton>(131);
                footer.AddAttribute(132, "Text", Translator.Translate(PageName, "LINDLG_EX", "Abbrechen"));
                footer.AddAttribute(133, "class", "orientbutton");
                footer.AddAttribute(134, "style", "font-size: 18px; padding-bottom: 6px;");
                footer.AddAttribute(135, "RenderStyle", ButtonRenderStyle.Primary);
                footer.AddAttribute(136, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnLoginCancelClick));
                footer.CloseComponent();
            }));
            builder.CloseComponent();
        }

    }

}
