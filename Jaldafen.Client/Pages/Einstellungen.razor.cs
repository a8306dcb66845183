/*
 * Lets an administrator view and edit application settings: mail server, sender account, SMTP port
 * and SSL, mail password, sender name, and finance values (client, fiscal year, debtor collective
 * account). Initialisation sends non-administrators away; for administrators it loads the settings
 * over the gRPC client into the shared Settings object. The form is built by hand in
 * BuildRenderTree and BuildFormContent, and every input writes straight back into that object.
 * Saving sends the whole object back through WriteSettingsAsync. ShowSpinner is shared by loading,
 * saving and rendering, and decides whether the form or a spinner is shown; messages go to
 * ShowError, and the popup built here displays Fehlertext while PopupVisible is set.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Grpc.Net.Client;
using OfosProto;
using Jaldafen.Shared;
using Jaldafen.Client.Helper;
using DevExpress.Blazor;
using Microsoft.JSInterop;
using System.Linq.Expressions;
using System.Numerics;


namespace Jaldafen.Client.Pages
{
    [Route("/Einstellungen")]
    public class Einstellungen : JaldafenComponentBase
    {

        /// <summary>
        /// Starts as an empty instance so the form's bindings have an object to read before the
        /// service answers. A successful read replaces it outright. All input callbacks mutate this
        /// same object, and SaveSettings sends it unchanged as the request payload.
        /// </summary>
        public C7Settings Settings { get; set; } = new C7Settings();

        public  Einstellungen() : base("Einstellungen")
        {

        }

        /// <summary>
        /// Runs when the page initialises. It sends non-administrators to the landing page; for an
        /// administrator it loads the settings from the service.
        /// </summary>
        protected override async void OnJaldafenInitialized()
        {

            // The check runs before any service call, so a non-administrator never triggers
            // ReadSettingsAsync.
            if (!_AppDataManager.UserAdministrator)
            {
                // forceLoad false keeps the client-side router in use, and replace false leaves
                // this page in the browser history.
                _NavigationManager.NavigateTo("/LandingPage",false,false);
                return;
            }

            // The render request before the await lets the spinner appear while the read is in
            // flight. Without it, the spinner would not be drawn until after the call returns.
            ShowSpinner = true;
            await InvokeAsync(StateHasChanged);
            await ReadAppSettings();
            // ReadAppSettings also clears ShowSpinner in its finally block. Only the render
            // request that follows makes the form visible again.
            ShowSpinner = false;
            await InvokeAsync(StateHasChanged);



        }

        /// <summary>
        /// Returns true only when the call completes and the response reports Success. A false
        /// Success flag and a thrown exception both return false, after the message is passed to
        /// ShowError; Settings is left unchanged in either case.
        /// </summary>
        private async Task<bool> ReadAppSettings()
        {

            bool ritorno = true;

            // The token authenticates the request, and SprachCode carries the user's selected
            // language id.
            var req = new ReadSettingsRequest
            {
                Token = _AppDataManager.C7Token,
                SprachCode = _AppDataManager.SelectedSprache.Id
            };


            ReadSettingsResponse ret = new ReadSettingsResponse();

            try
            {
                ret = await _JaldafenServiceClient.ReadSettingsAsync(req);

                if (ret.Success)
                {
                    // Settings is replaced only on success. On failure the form keeps showing
                    // whatever object was there before, which on first load is the empty default.
                    Settings = ret.Settings;

                }
                else
                {
                    ritorno = false;
                    ShowError(ret.Message);

                }

            }
            catch (Exception es)
            {
                ritorno = false;
                ShowError(es.Message);

            }
            finally
            {
                // Runs on success, failure and exception alike. It only changes the flag; it does
                // not request a render itself.
                ShowSpinner = false;
            }

            return ritorno;

        }


        /// <summary>
        /// Leaves without calling the service, so any edits held in Settings are not sent.
        /// </summary>
        void OnAbbrechenClicked(MouseEventArgs args)
        {
                _NavigationManager.NavigateTo("/stammdaten");

        }


        /// <summary>
        /// Waits for SaveSettings and reports the save only when it succeeded; a failure has
        /// already shown its message.
        /// </summary>
        async void OnSpeichernClicked(MouseEventArgs args)
        {
            ShowSpinner = true;
            bool gespeichert = await SaveSettings();

            ShowSpinner = false;
            if (gespeichert)
                ShowError("Daten gespeichert.");

        }

        /// <summary>
        /// Sends the entire Settings object, including MailPassword, in a single request. Like
        /// ReadAppSettings, it returns false on either a false Success flag or an exception, after
        /// showing the message; otherwise it returns true.
        /// </summary>
        private async Task<bool> SaveSettings()
        {


            bool ritorno = true;

            // Uses the same token and language id as the read, so both calls identify the user the
            // same way.
            var req = new WriteSettingsRequest
            {
                Token = _AppDataManager.C7Token,
                Settings = Settings,
                SprachCode = _AppDataManager.SelectedSprache.Id
            };


            WriteettingsResponse ret = new WriteettingsResponse();

            try
            {
                ret = await _JaldafenServiceClient.WriteSettingsAsync(req);

                if (!ret.Success)
                {
                    ritorno = false;
                    ShowError(ret.Message);

                }

            }
            catch (Exception es)
            {
                ritorno = false;
                ShowError(es.Message);

            }
            finally
            {
                // Clears the flag even when the call throws, so OnSpeichernClicked's later reset
                // is a repeat rather than the only reset.
                ShowSpinner = false;
            }



            return ritorno;



        }

        /// <summary>
        /// Emits, in order: the stylesheet markup, a HeadContent meta description filled from
        /// PageDescription, the form layout, a clickable container div, and the message popup.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<head><link href=\"/css/c7.css\" rel=\"stylesheet\"></head>\r\n\r\n");

            builder.OpenComponent<HeadContent>(1);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(head =>
            {
                head.OpenElement(0, "meta");
                head.AddAttribute(1, "name", "description");
                head.AddAttribute(2, "content", PageDescription);
                head.CloseElement();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayout>(3);
            builder.AddAttribute(4, "ItemSizeMode", SizeMode.Medium);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildFormContent);
            builder.CloseComponent();

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "target-container");
            // Clicking this container only sets PopupVisible to true. The popup then shows
            // whatever Fehlertext currently holds.
            builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => PopupVisible = true));
            builder.CloseElement();

            builder.OpenComponent<DxPopup>(9);
            builder.AddAttribute(10, "HeaderText", "System-Meldung");
            builder.AddAttribute(11, "CssClass", "loginpopupfontsize");
            builder.AddAttribute(12, "BodyCssClass", "popuptext");
            builder.AddAttribute(13, "HeaderCssClass", "popuptext");
            builder.AddAttribute(14, "FooterCssClass", "popuptext");
            builder.AddAttribute(15, "ShowFooter", true);
            // Visible and VisibleChanged form a two-way binding. When the popup closes itself,
            // PopupVisible is updated to false, so the next render does not reopen it.
            builder.AddAttribute(16, "Visible", PopupVisible);
            builder.AddAttribute(17, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => PopupVisible = value));
            builder.AddAttribute(18, "Content", (RenderFragment)(body =>
            {
                body.OpenElement(0, "p");
                body.AddContent(1, Fehlertext);
                body.CloseElement();
            }));
            // The footer's OK button only sets PopupVisible to false. It does not clear
            // Fehlertext.
            builder.AddAttribute(19, "FooterTemplate", (RenderFragment<IPopupElementInfo>)(context => footer =>
            {
                footer.OpenComponent<DxButton>(0);
                footer.AddAttribute(1, "Text", Translator.Translate(PageName, "BT_OK", "OK"));
                footer.AddAttribute(2, "RenderStyle", ButtonRenderStyle.Primary);
                footer.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => PopupVisible = false));
                footer.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// While ShowSpinner is true, this builds only the spinner item and returns early, so no
        /// input is rendered during a load or save. Otherwise it builds the title, a divider, the
        /// fields and the two buttons.
        /// </summary>
        private void BuildFormContent(RenderTreeBuilder builder)
        {
            if (ShowSpinner)
            {
                builder.OpenComponent<DxFormLayoutItem>(0);
                builder.AddAttribute(1, "CaptionPosition", CaptionPosition.Vertical);
                builder.AddAttribute(2, "ColSpanMd", 12);
                builder.AddAttribute(3, "Template", (RenderFragment<object>)(context => item =>
                {
                    item.AddMarkupContent(0, "<div class=\"spinner\"></div>");
                }));
                builder.CloseComponent();
                return;
            }

            builder.OpenComponent<DxFormLayoutItem>(4);
            builder.AddAttribute(5, "CaptionPosition", CaptionPosition.Vertical);
            builder.AddAttribute(6, "ColSpanMd", 12);
            builder.AddAttribute(7, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.OpenElement(0, "h1");
                item.AddContent(1, Translator.Translate(PageName, "TITEL_TEXT", "Einstellungen"));
                item.CloseElement();
                item.AddMarkupContent(2, "\r\n             <br>");
            }));
            builder.CloseComponent();

            builder.AddMarkupContent(8, "<div class=\"row\"><div class=\"col-md-12 c7_H2\"><div class=\"col-md-12\" style=\"border-bottom: 4px solid #008e89; margin-top: 1%;\"></div>\r\n                <br></div></div>");

            // ColSpanMd values split a 12-column row. Host 4, account 4, port 2 and the SSL
            // checkbox 1 make 11.
            RenderTextBox(builder, 9, 4, "SMTPHost", "Mail-Host", Settings.SmtpHost, value => Settings.SmtpHost = value, () => Settings.SmtpHost);
            RenderTextBox(builder, 10, 4, "SMTPAccount", "Absender-Account", Settings.EmailSender, value => Settings.EmailSender = value, () => Settings.EmailSender);
            RenderSpinEdit(builder, 11, 2, "SMTPPort", "Port", Settings.SmtpPort, value => Settings.SmtpPort = value, () => Settings.SmtpPort);

            // Built inline rather than through a helper, since no helper renders a bool checkbox.
            builder.OpenComponent<DxFormLayoutItem>(12);
            builder.AddAttribute(13, "ColSpanMd", 1);
            builder.AddAttribute(14, "Caption", Translator.Translate(PageName, "MAILSSL", "SSL"));
            builder.AddAttribute(15, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<DxCheckBox<bool>>(0);
                item.AddAttribute(1, "Checked", Settings.MailSsl);
                // The EventCallback is created with this page as receiver, so each toggle writes
                // MailSsl and re-renders the page.
                item.AddAttribute(2, "CheckedChanged", EventCallback.Factory.Create<bool>(this, value => Settings.MailSsl = value));
                item.AddAttribute(3, "CheckedExpression", (Expression<Func<bool>>)(() => Settings.MailSsl));
                item.CloseComponent();
            }));
            builder.CloseComponent();

            // Password 4, sender name 4 and an empty item 4 fill exactly 12. The finance row that
            // follows totals 4 + 2 + 4 = 10.
            RenderTextBox(builder, 16, 4, "SMTP-PW", "Passwort", Settings.MailPassword, value => Settings.MailPassword = value, () => Settings.MailPassword);
            RenderTextBox(builder, 17, 4, "FriendlyName", "Absender-Name", Settings.SenderFriendlyname, value => Settings.SenderFriendlyname = value, () => Settings.SenderFriendlyname);
            RenderEmptyItem(builder, 18, 4);
            RenderTextBox(builder, 19, 4, "FInMandant", "Finanz-Mandant", Settings.FinanzMandant, value => Settings.FinanzMandant = value, () => Settings.FinanzMandant);
            RenderSpinEdit(builder, 20, 2, "FinGJ", "Finanz-Geschäftsjahr", Settings.FinanzGjnbr, value => Settings.FinanzGjnbr = value, () => Settings.FinanzGjnbr);
            RenderTextBox(builder, 21, 4, "FinSKTO", "Debi-Sammelkonto", Settings.DebiSammelkonto, value => Settings.DebiSammelkonto = value, () => Settings.DebiSammelkonto);
            // A full-width empty item (12) ends the finance row, so the two buttons (2 each) start
            // on a row of their own.
            RenderEmptyItem(builder, 22, 12);
            RenderButton(builder, 23, "BTT_CANCEL", "Abbrechen", OnAbbrechenClicked);
            RenderButton(builder, 24, "BTT_SAVE", "Speichern", OnSpeichernClicked);
        }

        /// <summary>
        /// Value is captured when the item is built, so the box shows the field as it was at that
        /// render. TextChanged calls setValue through an EventCallback owned by this page, which
        /// writes the field and triggers a re-render. The expression tells the text box which
        /// property it is bound to.
        /// </summary>
        private void RenderTextBox(RenderTreeBuilder builder, int sequence, int colSpan, string captionKey, string captionDefault, string value, Action<string> setValue, Expression<Func<string>> valueExpression)
        {
            // The caller supplies each item's sequence number, so the items in BuildFormContent
            // stay distinct from one another.
            builder.OpenComponent<DxFormLayoutItem>(sequence);
            builder.AddAttribute(0, "ColSpanMd", colSpan);
            builder.AddAttribute(1, "Caption", Translator.Translate(PageName, captionKey, captionDefault));
            builder.AddAttribute(2, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<DxTextBox>(0);
                item.AddAttribute(1, "ReadOnly", false);
                item.AddAttribute(2, "Text", value);
                item.AddAttribute(3, "TextChanged", EventCallback.Factory.Create<string>(this, setValue));
                item.AddAttribute(4, "TextExpression", valueExpression);
                item.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Works the same way as RenderTextBox, but for int fields through a DxSpinEdit. The spin
        /// buttons are hidden, so values are typed in directly.
        /// </summary>
        private void RenderSpinEdit(RenderTreeBuilder builder, int sequence, int colSpan, string captionKey, string captionDefault, int value, Action<int> setValue, Expression<Func<int>> valueExpression)
        {
            builder.OpenComponent<DxFormLayoutItem>(sequence);
            builder.AddAttribute(0, "ColSpanMd", colSpan);
            builder.AddAttribute(1, "Caption", Translator.Translate(PageName, captionKey, captionDefault));
            builder.AddAttribute(2, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<DxSpinEdit<int>>(0);
                item.AddAttribute(1, "CssClass", "spin_input_aligne_right");
                item.AddAttribute(2, "ShowSpinButtons", false);
                item.AddAttribute(3, "ReadOnly", false);
                item.AddAttribute(4, "Value", value);
                item.AddAttribute(5, "ValueChanged", EventCallback.Factory.Create<int>(this, setValue));
                item.AddAttribute(6, "ValueExpression", valueExpression);
                item.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Renders a content-less layout item that only occupies ColSpanMd columns. This is used to
        /// pad a row or force a line break.
        /// </summary>
        private void RenderEmptyItem(RenderTreeBuilder builder, int sequence, int colSpan)
        {
            builder.OpenComponent<DxFormLayoutItem>(sequence);
            builder.AddAttribute(0, "CaptionPosition", CaptionPosition.Vertical);
            builder.AddAttribute(1, "ColSpanMd", colSpan);
            builder.CloseComponent();
        }

        /// <summary>
        /// Every button gets a fixed span of 2 and the Primary style. The click handler is wrapped
        /// in an EventCallback with this page as receiver, so the page re-renders after the handler
        /// returns.
        /// </summary>
        private void RenderButton(RenderTreeBuilder builder, int sequence, string textKey, string textDefault, Action<MouseEventArgs> onClick)
        {
            builder.OpenComponent<DxFormLayoutItem>(sequence);
            builder.AddAttribute(0, "CaptionPosition", CaptionPosition.Vertical);
            builder.AddAttribute(1, "ColSpanMd", 2);
            builder.AddAttribute(2, "ChildContent", (RenderFragment<object>)(context => item =>
            {
                item.OpenComponent<DxButton>(0);
                item.AddAttribute(1, "Text", Translator.Translate(PageName, textKey, textDefault));
                item.AddAttribute(2, "RenderStyle", ButtonRenderStyle.Primary);
                item.AddAttribute(3, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
                item.CloseComponent();
            }));
            builder.CloseComponent();
        }

    }
}
