/*
 * Renders a page with a form of user and address fields, all bound to one OFAnmeldungGUI instance,
 * and sends that instance to a remote service once the form passes validation. An EditContext
 * wraps the instance. Its field-changed handler checks one field at a time, and its
 * validation-requested handler checks the whole form when the EditForm submits; both write to one
 * shared ValidationMessageStore. A valid submit disables the send button, converts the model with
 * ConvertToProto, sends it with the token from _AppDataManager and reports the outcome through
 * ShowError. The render tree is built by hand, and helper methods wrap the repeated text-box and
 * combo-box items in regions so their inner sequence numbers stay independent.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using OfosProto;
using Jaldafen.Client.Helper;
using Jaldafen.Client.Pages.Components;
using Jaldafen.Shared.BOS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Jaldafen.Client.Pages
{
    [Route("/Anmeldung")]
    public class Anmeldung : JaldafenComponentBase
    {
        private IEnumerable<string> Tags { get; set; }
        /// <summary>
        /// The single model instance that every input, the EditContext and each FieldIdentifier
        /// refer to. Validation messages are keyed by this object plus a property name. It must
        /// therefore stay the instance that InitFormValidation passes to the EditContext. Assigning
        /// a new object afterwards would leave the inputs reading one model while the context and
        /// its messages refer to another.
        /// </summary>
        public OFAnmeldungGUI _Anmeldung = new OFAnmeldungGUI();
        /// <summary>
        /// Filled by the component reference capture in BuildFormItems while the tree is applied,
        /// so it is null until the first render has finished; OnAfterRender checks for that.
        /// </summary>
        private DxTextBox RefLoginFeld { get; set; }
        private DxTextBox RefNameFeld { get; set; }
        /// <summary>
        /// Bound to the send button's Enabled attribute. HandleValidSubmit clears it and nothing
        /// here sets it back to true, so after one valid submit the button stays disabled for the
        /// life of this page instance.
        /// </summary>
        public bool SendButtonEnabled { get; set; } = true;

        /// <summary>
        /// Created once in InitFormValidation and handed to the EditForm instead of a Model, so the
        /// form validates through the two handlers attached to this context.
        /// </summary>
        EditContext EditFormContext;
        /// <summary>
        /// Holds every message produced by both validation handlers. The ValidationMessage
        /// components added by AddValidationMessage read their entries from it through the context.
        /// </summary>
        ValidationMessageStore ValidationMessageStore;

        public Anmeldung() : base("Anmeldung") { }

        /// <summary>
        /// Fills the defaults first and only then builds the EditContext, so the context exists
        /// before BuildPageContent hands it to the EditForm on the first render. Because SprachCode
        /// starts filled, its required check passes unless the user clears it. Land also starts
        /// filled but has no check.
        /// </summary>
        protected override void OnJaldafenInitialized()
        {
            _Anmeldung.SprachCode = "de-CH";
            _Anmeldung.Land = "CHE";
            InitFormValidation();
        }

        protected override void OnAfterRender(bool firstRender)
        {
            base.OnAfterRender(firstRender);

            // Component references are only assigned while the render tree is applied, so the
            // login box can be focused here and not earlier. firstRender limits this to the
            // initial render, so later re-renders do not move focus away from the field the user
            // is in.
            if (firstRender && RefLoginFeld != null)
            {
                RefLoginFeld.FocusAsync();
            }
        }

        /// <summary>
        /// The store is bound to the same context, so NotifyValidationStateChanged on that context
        /// makes the ValidationMessage components re-read it.
        /// </summary>
        private void InitFormValidation()
        {
            EditFormContext = new EditContext(_Anmeldung);
            EditFormContext.OnFieldChanged += FormContext_OnFieldChanged;
            EditFormContext.OnValidationRequested += FormContext_OnValidationRequested;
            ValidationMessageStore = new ValidationMessageStore(EditFormContext);
        }

        /// <summary>
        /// Runs when the EditForm submits and asks the context to validate. The store is rebuilt
        /// from scratch, adding one message per failing rule. The EditForm then calls
        /// HandleValidSubmit only if the context holds no messages at all; otherwise it calls
        /// HandleInvalidSubmit.
        /// </summary>
        private void FormContext_OnValidationRequested(object sender, ValidationRequestedEventArgs e)
        {
            // Clears the messages of all fields, including those left by
            // FormContext_OnFieldChanged, so a field-level message that no longer applies cannot
            // block a submit.
            ValidationMessageStore.Clear();

            // At submit time Login is only checked for emptiness. A blank value such as "   "
            // counts as empty, but a value without an at sign passes this handler.
            if (string.IsNullOrWhiteSpace(_Anmeldung.Login))
                ValidationMessageStore.Add(new FieldIdentifier(_Anmeldung, nameof(_Anmeldung.Login)),
                Translator.Translate(PageName, "LOGI_ZWINGEND", "Email/Login ist zwingend."));

            // Count() enumerates the current selection. An empty list, for example before any tag
            // is picked, adds the message under the ArtikelGruppen property so that the tag box's
            // ValidationMessage shows it.
            if ((_Anmeldung.ArtikelGruppen.Count() == 0))
                ValidationMessageStore.Add(new FieldIdentifier(_Anmeldung, nameof(_Anmeldung.ArtikelGruppen)),
                Translator.Translate(PageName, "ARTGR_ZWINGEND", "Bitte erfassen Sie mindestens eine Artikelgruppe."));

            if (string.IsNullOrWhiteSpace(_Anmeldung.UserName))
                ValidationMessageStore.Add(new FieldIdentifier(_Anmeldung, nameof(_Anmeldung.UserName)),
                Translator.Translate(PageName, "NAME_ZWINGEND", "Name muss erfasst werden."));

            if (string.IsNullOrWhiteSpace(_Anmeldung.Firma))
                ValidationMessageStore.Add(new FieldIdentifier(_Anmeldung, nameof(_Anmeldung.Firma)),
                Translator.Translate(PageName, "FIRMAE_ZWINGEND", "Firmenname muss erfasst werden."));

            // SprachCode is set to "de-CH" at initialization, so this rule only fires if the user
            // clears the combo box.
            if (string.IsNullOrWhiteSpace(_Anmeldung.SprachCode))
                ValidationMessageStore.Add(new FieldIdentifier(_Anmeldung, nameof(_Anmeldung.SprachCode)),
                Translator.Translate(PageName, "SPRC_ZWINGEND", "Sprache muss erfasst werden."));

            if (string.IsNullOrWhiteSpace(_Anmeldung.Plz))
                ValidationMessageStore.Add(new FieldIdentifier(_Anmeldung, nameof(_Anmeldung.Plz)),
                Translator.Translate(PageName, "PLZ_ZWINGEND", "Postleitzahl muss erfasst werden."));

            // Email is optional, so an empty or blank value adds nothing. A filled value only
            // needs to contain an at sign: "info" fails while "a@b" passes.
            if (!string.IsNullOrWhiteSpace(_Anmeldung.Email) && !_Anmeldung.Email.Contains("@"))
                ValidationMessageStore.Add(new FieldIdentifier(_Anmeldung, nameof(_Anmeldung.Email)),
                Translator.Translate(PageName, "EMAIL_ILL", "E-Mail ist ungültig."));

            // Makes the ValidationMessage components redraw from the updated store.
            EditFormContext.NotifyValidationStateChanged();
        }

        /// <summary>
        /// Runs each time an input bound through a value expression reports a change. It replaces
        /// the messages of that one field only, leaving messages on other fields as they were.
        /// Fields without a case here, such as Vorname or Ort, are just cleared.
        /// </summary>
        private void FormContext_OnFieldChanged(object sender, FieldChangedEventArgs e)
        {
            // Removes only the messages keyed to the changed field, matched by model instance and
            // property name.
            ValidationMessageStore.Clear(e.FieldIdentifier);

            switch (e.FieldIdentifier.FieldName)
            {
                // The case labels must equal the property names, since that is what
                // FieldIdentifier.FieldName holds. The submit handler uses nameof for the same
                // names.
                case "Login":
                    if (string.IsNullOrWhiteSpace(_Anmeldung.Login))
                        ValidationMessageStore.Add(e.FieldIdentifier,
                        Translator.Translate(PageName, "LOGI_ZWINGEND1", "E-Mail/Login ist zwingend ."));

                    // Unlike the submit check, this field check also requires an at sign. A blank
                    // value such as "  " gets both messages, while "max" gets only this second
                    // one.
                    if (!_Anmeldung.Login.Contains("@"))
                        ValidationMessageStore.Add(e.FieldIdentifier,
                        Translator.Translate(PageName, "LOGI_UNGUELT", "E-Mail/Login ist ungültig."));

                    break;

                // Reached when the tag box reports a new selection, so removing the last tag shows
                // the message at once rather than at submit.
                case "ArtikelGruppen":
                    if ((_Anmeldung.ArtikelGruppen.Count() == 0))
                        ValidationMessageStore.Add(e.FieldIdentifier,
                        Translator.Translate(PageName, "ARTGR_ZWINGEND1", "Bitte erfassen Sie mindestens eine Artikelgruppe."));
                    break;


                case "UserName":
                    if (string.IsNullOrWhiteSpace(_Anmeldung.UserName))
                        ValidationMessageStore.Add(e.FieldIdentifier,
                        Translator.Translate(PageName, "NAME_ZWINGEND1", "Name muss erfasst werden."));
                    break;

                case "Firma":
                    if (string.IsNullOrWhiteSpace(_Anmeldung.Firma))
                        ValidationMessageStore.Add(e.FieldIdentifier,
                        Translator.Translate(PageName, "FIRMAE_ZWINGEND1", "Firmenname muss erfasst werden."));
                    break;

                case "SprachCode":
                    if (string.IsNullOrWhiteSpace(_Anmeldung.SprachCode))
                        ValidationMessageStore.Add(e.FieldIdentifier,
                        Translator.Translate(PageName, "SPRC_ZWINGEND1", "Sprache muss erfasst werden."));
                    break;

                case "Plz":
                    if (string.IsNullOrWhiteSpace(_Anmeldung.Plz))
                        ValidationMessageStore.Add(e.FieldIdentifier,
                        Translator.Translate(PageName, "PLZ_ZWINGEND1", "Postleitzahl muss erfasst werden."));
                    break;

                // Same rule as at submit time: an empty value passes, and a filled value needs an
                // at sign.
                case "Email":
                    if (!string.IsNullOrWhiteSpace(_Anmeldung.Email) && !_Anmeldung.Email.Contains("@"))
                        ValidationMessageStore.Add(e.FieldIdentifier,
                        Translator.Translate(PageName, "EMAIL_ILL1", "E-Mail ist ungültig."));
                    break;
            }

            // Needed after every change, including fields with no case, so that a cleared message
            // disappears from the page.
            EditFormContext.NotifyValidationStateChanged();
        }

        /// <summary>
        /// Called by the EditForm only after FormContext_OnValidationRequested left no messages. It
        /// awaits the service call and reports the result through ShowError in both cases: the
        /// thank-you text on success, the returned message on failure. As an async void handler,
        /// its automatic render happens at the first await, so the changes made afterwards need the
        /// explicit render at the end.
        /// </summary>
        private async void HandleValidSubmit()
        {
            // Switched off before the request, so a second click cannot send it again.
            SendButtonEnabled = false;
            OfCallResult _result = await SaveAnmeldung();

            // Success is false after a failed response or an exception. After a successful
            // response, it holds whatever a new OfCallResult starts with.
            if (_result.Success)
            {
                ShowError("Vielen Dank. Ihre Anmeldung wurde verschickt. Wir kontaktieren Sie in Kürze.");
            }
            else
            {
                ShowError(_result.Message);
            }

            // Set again once the outcome is known. Together with the earlier assignment, the send
            // button stays disabled after both success and failure.
            SendButtonEnabled = false;
            // InvokeAsync runs the render on the component's dispatcher, since this code continues
            // after an await.
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Left empty because the messages already in the store are shown by the ValidationMessage
        /// components.
        /// </summary>
        private void HandleInvalidSubmit()
        {
        }

        /// <summary>
        /// Bound to the Home button in the header. The two false arguments keep client-side
        /// navigation without a full reload and add a history entry instead of replacing the
        /// current one.
        /// </summary>
        private void OnAbbrechenClicked(MouseEventArgs args)
        {
            _NavigationManager.NavigateTo("/LandingPage", false, false);
        }

        /// <summary>
        /// Also fires when the send button is clicked. Submission itself comes from
        /// SubmitFormOnClick on that button, which triggers the EditForm's validation and submit
        /// handlers.
        /// </summary>
        private void OnSpeichernClicked(MouseEventArgs args)
        {
        }

        /// <summary>
        /// Turns the bound model into an OFAnmeldung message and sends it with the token held by
        /// _AppDataManager. A response with Success false and any thrown exception both become a
        /// result with Success false and a message. The method does not rethrow.
        /// </summary>
        private async Task<OfCallResult> SaveAnmeldung()
        {
            // Changed only on failure, so on a successful response the caller receives this object
            // with the values OfCallResult starts with.
            OfCallResult _ritorno = new OfCallResult();

            // ConvertToProto is called on the model instance and receives that same instance as
            // its argument.
            OFAnmeldung anmeldung = _Anmeldung.ConvertToProto(_Anmeldung);

            WriteAnmeldungRequest request = new WriteAnmeldungRequest
            {
                Token = _AppDataManager.C7Token,
                Anmeldung = anmeldung
            };

            // Replaced by the awaited call's result. It is only kept if the call throws, and it is
            // not read in that case.
            WriteAnmeldungResponse response = new WriteAnmeldungResponse();

            try
            {
                response = await _JaldafenServiceClient.WriteAnmeldungAsync(request);

                // The service's own message is copied so HandleValidSubmit can show it to the
                // user.
                if (!response.Success)
                {
                    _ritorno.Success = false;
                    _ritorno.Message = response.Message;
                }
            }
            catch (Exception ex)
            {
                // The exception text becomes the message shown to the user.
                _ritorno.Success = false;
                _ritorno.Message = ex.Message;
            }

            finally { ShowSpinner = false; }

            // Returned after the finally block has cleared ShowSpinner, so the next render shows
            // the page content instead of the spinner.
            return _ritorno;
        }

        /// <summary>
        /// Builds the page shell: head markup and a meta description, a DxFormLayout whose content
        /// comes from BuildPageContent, a message popup and a login popup. The sequence numbers are
        /// fixed literals so the renderer can match frames between renders. BuildPageContent runs
        /// as its own RenderFragment, so its numbers live in a separate frame list and do not
        /// collide with these.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Emitted as raw markup. The styles define header-rightlocal, which the header div in
            // BuildPageContent uses.
            builder.AddMarkupContent(0, "<head><link href=\"/css/c7.css\" rel=\"stylesheet\">\r\n    <style>\r\n        .header-rightlocal {\r\n            padding-top: 45px;\r\n        }\r\n\r\n        .btn-icon-kategorie {\r\n            width: 24px;\r\n            height: 24px;\r\n            background-image: url(\"/images/category.svg\");\r\n        }\r\n    </style></head>\r\n\r\n");

            // HeadContent places the meta description, taken from PageDescription, into the
            // document head.
            builder.OpenComponent<HeadContent>(1);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(head =>
            {
                head.OpenElement(3, "meta");
                head.AddAttribute(4, "name", "description");
                head.AddAttribute(5, "content", PageDescription);
                head.CloseElement();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayout>(7);
            builder.AddAttribute(8, "ItemSizeMode", SizeMode.Medium);
            // Passing BuildPageContent as a RenderFragment makes it run again whenever the layout
            // renders its content, so it picks up the current ShowSpinner and model values.
            builder.AddAttribute(9, "ChildContent", (RenderFragment)BuildPageContent);
            builder.CloseComponent();

            // An empty div whose click sets PopupVisible, which opens the message popup below.
            builder.OpenElement(481, "div");
            builder.AddAttribute(482, "class", "target-container");
            builder.AddAttribute(483, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => PopupVisible = true));
            builder.CloseElement();

            // The message popup shows Fehlertext in its body. Visible and VisibleChanged bind its
            // visibility to PopupVisible in both directions, so closing it from the popup itself
            // also updates the flag.
            builder.OpenComponent<DxPopup>(485);
            builder.AddAttribute(486, "HeaderText", "System-Meldung");
            builder.AddAttribute(487, "CssClass", "loginpopupfontsize");
            builder.AddAttribute(488, "BodyCssClass", "popuptext");
            builder.AddAttribute(489, "HeaderCssClass", "popuptext");
            builder.AddAttribute(490, "FooterCssClass", "popuptext");
            builder.AddAttribute(491, "ShowFooter", true);
            builder.AddAttribute(492, "Visible", PopupVisible);
            builder.AddAttribute(493, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => PopupVisible = value));
            builder.AddAttribute(494, "Content", (RenderFragment)(content =>
            {
                content.OpenElement(495, "p");
                content.AddContent(496, Fehlertext);
                content.CloseElement();
            }));
            // The footer holds an OK button that only hides the popup; the fixed-width divs pad it
            // on both sides.
            builder.AddAttribute(497, "FooterTemplate", (RenderFragment<IPopupElementInfo>)(context => footer =>
            {
                footer.AddMarkupContent(498, "<div style=\"width:50px;\"></div>\r\n        ");
                footer.OpenComponent<DxButton>(499);
                footer.AddAttribute(500, "Text", Translator.Translate(PageName, "BT_OK", "OK"));
                footer.AddAttribute(501, "RenderStyle", ButtonRenderStyle.Primary);
                footer.AddAttribute(502, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => PopupVisible = false));
                footer.CloseComponent();
                footer.AddMarkupContent(503, "\r\n        <div style=\"width:50px;\"></div>");
            }));
            builder.CloseComponent();

            // A login popup anchored top right, shown while LoginVisible is true. Its body hosts a
            // LoginComp whose instance is captured into LoginDialog, and its two footer buttons
            // call OnLoginOKClick and OnLoginCancelClick.
            builder.OpenComponent<DxPopup>(505);
            builder.AddAttribute(506, "Id", "LoginDialog");
            builder.AddAttribute(507, "HorizontalAlignment", HorizontalAlignment.Right);
            builder.AddAttribute(508, "VerticalAlignment", VerticalAlignment.Top);
            builder.AddAttribute(509, "CssClass", "loginpopupfontsize");
            builder.AddAttribute(510, "ShowFooter", true);
            builder.AddAttribute(511, "HeaderText", Translator.Translate(PageName, "LINDLG_TIT", "Anmelden"));
            builder.AddAttribute(512, "Visible", LoginVisible);
            builder.AddAttribute(513, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => LoginVisible = value));
            builder.AddAttribute(514, "BodyContentTemplate", (RenderFragment<IPopupElementInfo>)(context => body =>
            {
                body.OpenComponent<LoginComp>(515);
                body.AddComponentReferenceCapture(516, reference => LoginDialog = (LoginComp)reference);
                body.CloseComponent();
            }));
            builder.AddAttribute(517, "FooterContentTemplate", (RenderFragment<IPopupElementInfo>)(context => footer =>
            {
                footer.OpenComponent<DxButton>(518);
                footer.AddAttribute(519, "Text", Translator.Translate(PageName, "LINDLG_LI", "Anmelden"));
                footer.AddAttribute(520, "class", "orientbutton");
                footer.AddAttribute(521, "style", "font-size: 18px; padding-bottom: 6px;");
                footer.AddAttribute(522, "RenderStyle", ButtonRenderStyle.Primary);
                footer.AddAttribute(523, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnLoginOKClick));
                footer.CloseComponent();
                footer.AddMarkupContent(524, "\r\n        <div style=\"width:10px;\"></div>\r\n        ");
                footer.OpenComponent<DxButton>(525);
                footer.AddAttribute(526, "Text", Translator.Translate(PageName, "LINDLG_EX", "Abbrechen"));
                footer.AddAttribute(527, "class", "orientbutton");
                footer.AddAttribute(528, "style", "font-size: 18px; padding-bottom: 6px;");
                footer.AddAttribute(529, "RenderStyle", ButtonRenderStyle.Primary);
                footer.AddAttribute(530, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnLoginCancelClick));
                footer.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Shows either a spinner alone or the full page: the header with logo, title and buttons,
        /// the intro texts and the EditForm. While ShowSpinner is true the EditForm is not in the
        /// tree at all, so its inputs are removed and rebuilt when the flag clears. Their values
        /// survive because they live in _Anmeldung.
        /// </summary>
        private void BuildPageContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "d-flex flex-fill pt-1 pb-2 w-100");
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "container");

            if (ShowSpinner)
            {
                builder.OpenComponent<DxFormLayoutItem>(14);
                builder.AddAttribute(15, "CaptionPosition", CaptionPosition.Horizontal);
                builder.AddAttribute(16, "ColSpanMd", 12);
                builder.AddAttribute(17, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.AddMarkupContent(18, "<div class=\"spinner\"></div>");
                }));
                builder.CloseComponent();
            }
            else
            {
                builder.OpenElement(19, "header");
                builder.OpenElement(20, "div");
                builder.AddAttribute(21, "class", "row");
                builder.AddMarkupContent(22, "<div style=\"width: auto; display: inline-block;\"><img src=\"images/jaldafen_logo_new.png\" style=\"width:260px;height:98px;cursor:pointer;margin-top: 30px;\" href=\"#home\" tabindex=\"1\" alt=\"Logo Jaldafen\" aria-label=\"Logo Jaldafen\"></div>\r\n\r\n                ");

                builder.OpenElement(23, "div");
                builder.AddAttribute(24, "class", "header-rightlocal");
                builder.AddAttribute(25, "style", "width: auto; display: inline-block;");
                builder.OpenElement(26, "h4");
                builder.AddContent(27, Translator.Translate(PageName, "TITEL_TEXT", "Ordermanagement-System"));
                builder.CloseElement();
                builder.OpenElement(29, "h6");
                // HelloMsg is read from _AppDataManager each time the header renders.
                builder.AddContent(30, _AppDataManager.HelloMsg);
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(32, "div");
                builder.AddAttribute(33, "style", "width: auto;display: inline-block;float: right !important;margin-right: 50px !important;padding-right: 0px !important;margin-left: auto;");
                builder.AddAttribute(34, "class", "anmeldenbuttonrightside");

                builder.OpenComponent<DxButton>(35);
                builder.AddAttribute(36, "class", "orientbutton");
                builder.AddAttribute(37, "style", "margin-right: 12px; padding-top: 5px;");
                builder.AddAttribute(38, "RenderStyle", ButtonRenderStyle.Primary);
                builder.AddAttribute(39, "Text", "Home");
                builder.AddAttribute(40, "RenderStyleMode", ButtonRenderStyleMode.Outline);
                // The Home button reuses OnAbbrechenClicked, which navigates to /LandingPage.
                builder.AddAttribute(41, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnAbbrechenClicked));
                builder.AddAttribute(42, "title", "Home");
                builder.CloseComponent();

                builder.OpenComponent<DxButton>(44);
                builder.AddAttribute(45, "class", "orientbutton");
                builder.AddAttribute(46, "style", "padding-top: 5px;");
                builder.AddAttribute(47, "Text", LoginButtonText);
                builder.AddAttribute(48, "title", "Kunden-Anmeldung bei Jaldafen");
                builder.AddAttribute(49, "RenderStyle", ButtonRenderStyle.Primary);
                // The caption comes from LoginButtonText, and a click goes to OnLoginClicked.
                builder.AddAttribute(50, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnLoginClicked));
                builder.CloseComponent();

                builder.CloseElement();
                builder.AddMarkupContent(52, "<div class=\"row\"><br>\r\n                    <br></div>");
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenComponent<DxFormLayoutItem>(53);
                builder.AddAttribute(54, "CaptionPosition", CaptionPosition.Horizontal);
                builder.AddAttribute(55, "ColSpanMd", 12);
                builder.AddAttribute(56, "ChildContent", (RenderFragment<object>)(context => item =>
                {
                    item.OpenElement(57, "h1");
                    item.AddContent(58, Translator.Translate(PageName, "TITEL_TEXT", "Anmeldung"));
                    item.CloseElement();
                    item.AddMarkupContent(59, "\r\n             <br>");
                }));
                builder.CloseComponent();

                builder.OpenComponent<DxFormLayoutItem>(60);
                builder.AddAttribute(61, "CaptionPosition", CaptionPosition.Horizontal);
                builder.AddAttribute(62, "ColSpanMd", 12);
                builder.AddAttribute(63, "ChildContent", (RenderFragment<object>)(context => item =>
                {
                    item.OpenElement(64, "h6");
                    item.AddContent(65, Translator.Translate(PageName, "BEGR_TEXT", "Schön, dass Sie sich für unsere Produkte interessieren. Um Ihre Anforderungen optimal abdecken zu können, brauchen wir einige Informationen zu Ihnen und Ihrer Unternehmung. Bitte beantworten Sie die untenstehenden Fragen. Wir werden Sie umgehend kontaktieren."));
                    item.CloseElement();
                    item.AddMarkupContent(66, "\r\n            <br>");
                }));
                builder.CloseComponent();

                builder.AddMarkupContent(67, "<div class=\"col-md-12 c7_H2 dxbl-col\" style=\"margin-bottom: -25px;\"><div class=\"col-md-12\" style=\"border-bottom: 4px solid #d3b455; margin-top: 1%;\"></div>\r\n            <br></div>");

                builder.OpenElement(68, "div");
                builder.AddAttribute(69, "class", "dxbl-col");
                builder.OpenElement(70, "div");
                builder.AddAttribute(71, "class", "col-md-12");

                // The EditForm receives the EditContext, not a model. Validation therefore runs
                // through the two handlers attached in InitFormValidation, and a submit is routed
                // to HandleValidSubmit or HandleInvalidSubmit depending on whether any messages
                // are left in the store.
                builder.OpenComponent<EditForm>(72);
                builder.AddAttribute(73, "EditContext", EditFormContext);
                builder.AddAttribute(74, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleValidSubmit));
                builder.AddAttribute(75, "OnInvalidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleInvalidSubmit));
                // The child content gets the form's EditContext but builds the inputs from
                // _Anmeldung directly. The inputs and ValidationMessage components find the
                // context through the cascade that EditForm provides.
                builder.AddAttribute(76, "ChildContent", (RenderFragment<EditContext>)(formContext => form =>
                {
                    form.OpenComponent<DxFormLayout>(77);
                    form.AddAttribute(78, "Context", "AnmeldungContext");
                    form.AddAttribute(79, "ChildContent", (RenderFragment)BuildFormItems);
                    form.CloseComponent();
                }));
                builder.CloseComponent();

                builder.CloseElement();
                builder.CloseElement();
            }

            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Lays out the form in two sections on a 12-column grid. Most fields take 4 columns, so
        /// three fit per row, while the tag box takes 8 beside the 4-column login. Each value is
        /// bound in both directions to a _Anmeldung property and followed by a ValidationMessage
        /// keyed to that same property. The outer sequence numbers increase through the method.
        /// </summary>
        private void BuildFormItems(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayoutItem>(80);
            builder.AddAttribute(81, "ColSpanMd", 12);
            builder.AddAttribute(82, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.AddMarkupContent(83, "<h5>Angaben zum Benutzer</h5>");
            }));
            builder.CloseComponent();

            // The login item is written out instead of using AddTextBoxItem because it also
            // captures RefLoginFeld and adds a help text, which the box refers to through
            // aria-describedby.
            builder.OpenComponent<DxFormLayoutItem>(85);
            builder.AddAttribute(86, "Id", "login_lbl");
            builder.AddAttribute(87, "ColSpanMd", 4);
            builder.AddAttribute(88, "Caption", Translator.Translate(PageName, "Login", "Login"));
            builder.AddAttribute(89, "CaptionPosition", CaptionPosition.Vertical);
            builder.AddAttribute(90, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<DxTextBox>(91);
                item.AddAttribute(92, "Id", "login_tb");
                item.AddAttribute(93, "InputId", "login_lbl");
                item.AddAttribute(94, "aria-describedby", "emailHelp");
                item.AddAttribute(95, "tabindex", "1");
                item.AddAttribute(96, "ReadOnly", false);
                item.AddAttribute(97, "Text", _Anmeldung.Login);
                item.AddAttribute(98, "TextChanged", EventCallback.Factory.Create<string>(this, value => _Anmeldung.Login = value));
                // TextExpression names the bound property for the form's validation, so a change
                // arrives in FormContext_OnFieldChanged as the Login field.
                item.AddAttribute(99, "TextExpression", (Expression<Func<string>>)(() => _Anmeldung.Login));
                item.AddComponentReferenceCapture(100, reference => RefLoginFeld = (DxTextBox)reference);
                item.CloseComponent();
                item.AddMarkupContent(102, "<div id=\"emailHelp\" class=\"form-text\">Als Login verwendet Jaldafen eine gültige Email-Adresse.</div>\r\n                            ");
                // Uses sequence numbers 103 and 104 inside this item, since AddValidationMessage
                // takes the given number and the next one.
                AddValidationMessage(item, 103, () => _Anmeldung.Login);
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(106);
            builder.AddAttribute(107, "Id", "artgrp_lbl");
            builder.AddAttribute(108, "ColSpanMd", 8);
            builder.AddAttribute(109, "Caption", Translator.Translate(PageName, "Artikelgruppen", "Artikelgruppen"));
            builder.AddAttribute(110, "CaptionPosition", CaptionPosition.Vertical);
            builder.AddAttribute(111, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                // Both type arguments are OFArtikelgruppe, so the selected values are the data
                // items themselves. The options come from _AppDataManager.Artikelgruppen and are
                // displayed by their Bezeichnung property.
                item.OpenComponent<DxTagBox<OFArtikelgruppe, OFArtikelgruppe>>(112);
                item.AddAttribute(113, "InputId", "artgrp_lbl");
                item.AddAttribute(114, "Data", _AppDataManager.Artikelgruppen);
                item.AddAttribute(115, "TextFieldName", "Bezeichnung");
                item.AddAttribute(116, "NullText", "Produktlinie auswählen ...");
                item.AddAttribute(117, "tabindex", "2");
                item.AddAttribute(118, "ReadOnly", false);
                item.AddAttribute(119, "Values", _Anmeldung.ArtikelGruppen);
                // Each change replaces the whole selection. The field handler then checks that at
                // least one item remains.
                item.AddAttribute(120, "ValuesChanged", EventCallback.Factory.Create<IEnumerable<OFArtikelgruppe>>(this, (IEnumerable<OFArtikelgruppe> value) => _Anmeldung.ArtikelGruppen = value));
                item.AddAttribute(121, "ValuesExpression", (Expression<Func<IEnumerable<OFArtikelgruppe>>>)(() => _Anmeldung.ArtikelGruppen));
                item.CloseComponent();
                item.AddMarkupContent(123, "<div id=\"artgrpHelp\" class=\"form-text\">Für welche Produktlinien intressieren Sie sich?</div>\r\n                           ");
                AddValidationMessage(item, 124, () => _Anmeldung.ArtikelGruppen);
            }));
            builder.CloseComponent();

            // Username is the translation key and Name the fallback caption. This is the only call
            // that passes a reference capture, which fills RefNameFeld.
            AddTextBoxItem(builder, 127, "name_lbl", "Username", "Name", "3",
                () => _Anmeldung.UserName, value => _Anmeldung.UserName = value, () => _Anmeldung.UserName,
                reference => RefNameFeld = (DxTextBox)reference);

            AddTextBoxItem(builder, 145, "vorname_lbl", "Vorname", "Vorname", "4",
                () => _Anmeldung.Vorname, value => _Anmeldung.Vorname = value, () => _Anmeldung.Vorname);

            // The combo box stores the Id of the chosen C7Sprache as a string in SprachCode, so
            // the "de-CH" default set at initialization is matched against those Ids.
            AddComboBoxItem<C7Sprache>(builder, 162, "sprache_lbl", "Sprache", "Sprache", "5", _AppDataManager.SprachenDataSource,
                () => _Anmeldung.SprachCode, value => _Anmeldung.SprachCode = value, () => _Anmeldung.SprachCode);

            AddTextBoxItem(builder, 182, "usertel_lbl", "UserTelefon", "Telefon", "6",
                () => _Anmeldung.UserTelefon, value => _Anmeldung.UserTelefon = value, () => _Anmeldung.UserTelefon);

            AddTextBoxItem(builder, 199, "usermob_lbl", "UserMobile", "Mobile", "7",
                () => _Anmeldung.UserMobile, value => _Anmeldung.UserMobile = value, () => _Anmeldung.UserMobile);

            // A full-width section heading, so the company fields start on a new row.
            builder.OpenComponent<DxFormLayoutItem>(216);
            builder.AddAttribute(217, "ColSpanMd", 12);
            builder.AddAttribute(218, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.AddMarkupContent(219, "<br>\r\n                            ");
                item.AddMarkupContent(220, "<h5>Angaben zur Firma</h5>");
            }));
            builder.CloseComponent();

            AddTextBoxItem(builder, 222, "firma_lbl", "Firma", "Firma", "8",
                () => _Anmeldung.Firma, value => _Anmeldung.Firma = value, () => _Anmeldung.Firma);

            AddTextBoxItem(builder, 239, "uid_lbl", "UID", "U-Id", "9",
                () => _Anmeldung.Uid, value => _Anmeldung.Uid = value, () => _Anmeldung.Uid);

            AddTextBoxItem(builder, 256, "mwst_lbl", "MWST_NR", "MWst-Nr.", "10",
                () => _Anmeldung.Mwstnummer, value => _Anmeldung.Mwstnummer = value, () => _Anmeldung.Mwstnummer);

            AddTextBoxItem(builder, 273, "adr1_lbl", "Adresse_1", "Adresse 1", "11",
                () => _Anmeldung.Adresse1, value => _Anmeldung.Adresse1 = value, () => _Anmeldung.Adresse1);

            AddTextBoxItem(builder, 290, "adr2_lbl", "Adresse_2", "Adresse 2", "12",
                () => _Anmeldung.Adresse2, value => _Anmeldung.Adresse2 = value, () => _Anmeldung.Adresse2);

            AddTextBoxItem(builder, 307, "adr3_lbl", "Adresse_3", "Adresse 3", "13",
                () => _Anmeldung.Adresse3, value => _Anmeldung.Adresse3 = value, () => _Anmeldung.Adresse3);

            // Bound the same way as the language box, storing the Id of the chosen C7Land. Its
            // "CHE" default comes from initialization, and no validation rule covers it.
            AddComboBoxItem<C7Land>(builder, 324, "land_lbl", "LAND", "Land", "14", _AppDataManager.LaenderDataSource,
                () => _Anmeldung.Land, value => _Anmeldung.Land = value, () => _Anmeldung.Land);

            AddTextBoxItem(builder, 344, "plz_lbl", "PLZ", "PLZ", "15",
                () => _Anmeldung.Plz, value => _Anmeldung.Plz = value, () => _Anmeldung.Plz);

            AddTextBoxItem(builder, 361, "ort_lbl", "ORT", "Ort", "16",
                () => _Anmeldung.Ort, value => _Anmeldung.Ort = value, () => _Anmeldung.Ort);

            AddTextBoxItem(builder, 378, "tel_lbl", "TELEFON", "Telefon", "17",
                () => _Anmeldung.Telefon, value => _Anmeldung.Telefon = value, () => _Anmeldung.Telefon);

            AddTextBoxItem(builder, 395, "mob_lbl", "MOBILE", "Mobile", "18",
                () => _Anmeldung.Mobile, value => _Anmeldung.Mobile = value, () => _Anmeldung.Mobile);

            AddTextBoxItem(builder, 412, "email_lbl", "EMAIL", "E-Mail", "19",
                () => _Anmeldung.Email, value => _Anmeldung.Email = value, () => _Anmeldung.Email);

            AddTextBoxItem(builder, 429, "anspp_lbl", "ANSPRP", "Ansprechperson", "20",
                () => _Anmeldung.Ansprechperson, value => _Anmeldung.Ansprechperson = value, () => _Anmeldung.Ansprechperson);

            AddTextBoxItem(builder, 446, "home_lbl", "WEBPAGE", "Homepage", "21",
                () => _Anmeldung.Webpage, value => _Anmeldung.Webpage = value, () => _Anmeldung.Webpage);

            // An empty full-width item that pushes the send button onto its own row.
            builder.OpenComponent<DxFormLayoutItem>(463);
            builder.AddAttribute(464, "CaptionPosition", CaptionPosition.Horizontal);
            builder.AddAttribute(465, "ColSpanMd", 12);
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutItem>(467);
            builder.AddAttribute(468, "CaptionPosition", CaptionPosition.Horizontal);
            builder.AddAttribute(469, "ColSpanMd", 2);
            builder.AddAttribute(470, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<DxButton>(471);
                item.AddAttribute(472, "class", "orientbutton");
                // Follows SendButtonEnabled, which HandleValidSubmit turns off.
                item.AddAttribute(473, "Enabled", SendButtonEnabled);
                item.AddAttribute(474, "style", "margin-top:20px;");
                // Makes the click submit the surrounding EditForm, which runs
                // FormContext_OnValidationRequested before either submit handler.
                item.AddAttribute(475, "SubmitFormOnClick", true);
                item.AddAttribute(476, "Text", Translator.Translate(PageName, "BTT_SAVE", "Absenden"));
                item.AddAttribute(477, "RenderStyle", ButtonRenderStyle.Primary);
                item.AddAttribute(478, "tabindex", "23");
                item.AddAttribute(479, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnSpeichernClicked));
                item.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Adds one 4-column item holding a text box bound through getValue and setValue, followed
        /// by its ValidationMessage. The caption is translated from captionKey, falling back to
        /// captionText. The value expression serves as both the box's TextExpression and the
        /// message's For, so both refer to the same field. For example, the Firma call opens region
        /// 222 and uses numbers 0 to 15 inside it.
        /// </summary>
        private void AddTextBoxItem(RenderTreeBuilder builder, int sequence, string id, string captionKey, string captionText, string tabIndex,
            Func<string> getValue, Action<string> setValue, Expression<Func<string>> valueExpression, Action<object> captureReference = null)
        {
            // The region gives the inner frames their own sequence space, so every call can reuse
            // the fixed numbers 0 to 15 without clashing. Only the outer sequence must differ and
            // increase between calls.
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxFormLayoutItem>(0);
            builder.AddAttribute(1, "Id", id);
            builder.AddAttribute(2, "ColSpanMd", 4);
            builder.AddAttribute(3, "Caption", Translator.Translate(PageName, captionKey, captionText));
            builder.AddAttribute(4, "CaptionPosition", CaptionPosition.Vertical);
            builder.AddAttribute(5, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<DxTextBox>(6);
                item.AddAttribute(7, "InputId", id);
                item.AddAttribute(8, "tabindex", tabIndex);
                item.AddAttribute(9, "ReadOnly", false);
                // getValue is invoked while the fragment renders, so the box shows the current
                // model value on each render.
                item.AddAttribute(10, "Text", getValue());
                // setValue writes the typed text straight into the model. Creating the callback
                // with this as receiver re-renders the page after the change.
                item.AddAttribute(11, "TextChanged", EventCallback.Factory.Create<string>(this, setValue));
                item.AddAttribute(12, "TextExpression", valueExpression);
                // Number 13 stays reserved even when no reference is captured, so the frames after
                // it keep their numbers.
                if (captureReference != null)
                    item.AddComponentReferenceCapture(13, captureReference);
                item.CloseComponent();
                AddValidationMessage(item, 14, valueExpression);
            }));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Same layout as AddTextBoxItem, but with a DxComboBox over data: the stored string is the
        /// chosen item's Id and the displayed text is its Bezeichnung, so TData must expose both
        /// properties. Inner numbers run from 0 to 17 inside the region opened at sequence.
        /// </summary>
        private void AddComboBoxItem<TData>(RenderTreeBuilder builder, int sequence, string id, string captionKey, string captionText, string tabIndex,
            IEnumerable<TData> data, Func<string> getValue, Action<string> setValue, Expression<Func<string>> valueExpression)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxFormLayoutItem>(0);
            builder.AddAttribute(1, "Id", id);
            builder.AddAttribute(2, "ColSpanMd", 4);
            builder.AddAttribute(3, "Caption", Translator.Translate(PageName, captionKey, captionText));
            builder.AddAttribute(4, "CaptionPosition", CaptionPosition.Vertical);
            builder.AddAttribute(5, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<DxComboBox<TData, string>>(6);
                item.AddAttribute(7, "InputId", id);
                item.AddAttribute(8, "tabindex", tabIndex);
                item.AddAttribute(9, "ReadOnly", false);
                item.AddAttribute(10, "Data", data);
                item.AddAttribute(11, "ValueFieldName", "Id");
                item.AddAttribute(12, "TextFieldName", "Bezeichnung");
                // The current model string is passed as Value and compared against the Id values
                // of data.
                item.AddAttribute(13, "Value", getValue());
                item.AddAttribute(14, "ValueChanged", EventCallback.Factory.Create<string>(this, setValue));
                item.AddAttribute(15, "ValueExpression", valueExpression);
                item.CloseComponent();
                // Numbers 16 and 17 go to the ValidationMessage.
                AddValidationMessage(item, 16, valueExpression);
            }));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Adds a ValidationMessage for the field the expression points to. It reads its
        /// EditContext from the cascade, so it only works inside the EditForm. It uses two sequence
        /// numbers, sequence and sequence + 1, so the caller must leave the next number free: the
        /// Artikelgruppen item passes 124 and so uses 124 and 125.
        /// </summary>
        private static void AddValidationMessage<TValue>(RenderTreeBuilder builder, int sequence, Expression<Func<TValue>> field)
        {
            builder.OpenComponent<ValidationMessage<TValue>>(sequence);
            builder.AddAttribute(sequence + 1, "For", field);
            builder.CloseComponent();
        }

    }

}
