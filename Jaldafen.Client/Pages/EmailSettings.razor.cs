/*
 * Serves the "/EmailSettings" page, where administrators view and edit email settings in a
 * DevExpress grid, with all markup built in code through RenderTreeBuilder. On initialization,
 * non-administrators are redirected away; otherwise ReadMailSettingsStamm loads the settings from
 * the service into SettingsList, and the grid renders that list. Editing a row opens the form from
 * BuildEditForm, whose editors write straight into the grid's edit model. Saving runs
 * OnEditMailsettingSaving, which calls SaveEMailSetting and then reloads the whole list. The flags
 * ShowSpinner, ShowLoadingPanel and PopupVisible are shared between these handlers and the render
 * methods and decide what is drawn on the next render.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using OfosProto;
using Jaldafen.Client.Helper;
using DevExpress.Blazor;


namespace Jaldafen.Client.Pages;

[Route("/EmailSettings")]
public class EmailSettings : JaldafenComponentBase
{
    public EmailSettings() : base("EmailSettings")
    {

    }

    /// <summary>
    /// Starts as a plain DxGrid instance; the reference capture in BuildGrid replaces it with the
    /// rendered grid on the first render.
    /// </summary>
    public IGrid Grid { get; set; } = new DxGrid();
    /// <summary>
    /// Set by CheckMode each time the edit form is built.
    /// </summary>
    public bool IdEnabled { get; set; } = true;
    /// <summary>
    /// Backing list for SettingsList, which BuildGrid passes to the grid as its data. It stays
    /// empty until a successful read replaces it.
    /// </summary>
    List<OFEmailSetting> _SettingsList = new List<OFEmailSetting>();
    public List<OFEmailSetting> SettingsList
    {
        get { return _SettingsList; }
        set { _SettingsList = value; }
    }

    protected override async void OnJaldafenInitialized()
    {

        // Non-administrators are sent to "/Stammdaten" and return before any settings are
        // requested.
        if (!_AppDataManager.UserAdministrator)
        {
            _NavigationManager.NavigateTo("/Stammdaten", false, false);
            return;
        }

        // The spinner flag is set and the page re-rendered before the service call, so the spinner
        // shows while the read is awaited.
        ShowSpinner = true;
        await InvokeAsync(StateHasChanged);
        await ReadMailSettingsStamm();
        ShowSpinner = false;
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Fetches all email settings for the current token and selected language, then re-renders. On
    /// a failed response or an exception, the error is shown and the previous list is kept.
    /// </summary>
    private async Task ReadMailSettingsStamm()
    {
        ReadEmailSettingRequest request = new ReadEmailSettingRequest() { Token = _AppDataManager.C7Token, SprachCode = _AppDataManager.SelectedSprache.Id };
        ReadEmailSettingResponse response = new ReadEmailSettingResponse();
        try
        {

            response = await _JaldafenServiceClient.ReadEmailSettingsAsync(request);
            if (response.Success)
            {
                // Copies the response items into a new list, so the grid gets a fresh data
                // reference on the next render.
                _SettingsList = response.Emails.ToList();
            }
            else
            {
                ShowError(response.Message);
            }
        }
        catch (Exception e)
        {
            ShowError(e.Message);
        }
        finally
        {
            // Runs on success, failure and exception alike, so the spinner never stays up after a
            // read.
            ShowSpinner = false;
        }
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Sets IdEnabled from the setting's Id: a positive Id (for example 5) gives true, while 0 or a
    /// negative Id gives false.
    /// </summary>
    public void CheckMode(OFEmailSetting es)
    {
        if (es.Id > 0)
        {
            IdEnabled = true;
            return;
        }
        IdEnabled = false;
        return;
    }


    /// <summary>
    /// Handles the grid's EditModelSaving event. It saves the edited setting and reloads the list
    /// on success, or cancels the event so the grid does not finish the save.
    /// </summary>
    private async Task OnEditMailsettingSaving(GridEditModelSavingEventArgs e)
    {
        // An edit model of any other type is rejected before anything is sent.
        if (!(e.EditModel is OFEmailSetting))
        {
            e.Cancel = true;
            return;
        }

        // Raises the loading panel over the grid for the duration of the save and reload.
        ShowLoadingPanel = true;


        OFEmailSetting es = (OFEmailSetting)e.EditModel;

        if (await SaveEMailSetting(es, e.IsNew))
        {
         // Reloads from the service instead of patching the local list, so the grid shows the
         // stored state after a save.
         await ReadMailSettingsStamm();
        }
        else
        {
            e.Cancel = true;
        }
        ShowLoadingPanel = false;
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Sends one setting to the service and returns true unless the response reports failure or the
    /// call throws; both failure paths show the error first.
    /// </summary>
    private async Task<bool> SaveEMailSetting(OFEmailSetting ems, bool isNew)
    {
        bool ritorno = true;
 

        WriteEmailSettingRequest request = new WriteEmailSettingRequest() { Token = _AppDataManager.C7Token, Setting=ems };
        WriteEmailSettingResponse response = new WriteEmailSettingResponse();
        try
        {

            response = await _JaldafenServiceClient.WriteEmailSettingAsync(request);
            if (!response.Success)
            {
                ritorno = false;
                ShowError(response.Message);
            }
        }
        catch (Exception e)
        {
            ritorno = false;
            ShowError(e.Message);
       }
        finally
        {
            // Clears the page spinner whether or not the write succeeded.
            ShowSpinner = false;
        }
        return ritorno;
    }

    /// <summary>
    /// Builds the page from fixed sequence numbers, which Blazor uses to diff renders: a stylesheet
    /// link, a meta description, the form layout holding the page body, a clickable div and the
    /// message popup.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<head><link href=\"/css/c7.css\" rel=\"stylesheet\"></head>\r\n\r\n");

        builder.OpenComponent<HeadContent>(1);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(head =>
        {
            head.OpenElement(3, "meta");
            head.AddAttribute(4, "name", "description");
            head.AddAttribute(5, "content", PageDescription);
            head.CloseElement();
        }));
        builder.CloseComponent();

        builder.OpenComponent<DxFormLayout>(6);
        builder.AddComponentParameter(7, "ItemSizeMode", SizeMode.Medium);
        builder.AddAttribute(8, "ChildContent", (RenderFragment)BuildPageLayout);
        builder.CloseComponent();

        builder.OpenElement(9, "div");
        builder.AddAttribute(10, "class", "target-container");
        // Clicking this container opens the message popup.
        builder.AddAttribute(11, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => PopupVisible = true));
        builder.CloseElement();

        builder.OpenComponent<DxPopup>(12);
        builder.AddComponentParameter(13, "HeaderText", "System-Meldung");
        builder.AddComponentParameter(14, "CssClass", "loginpopupfontsize");
        builder.AddComponentParameter(15, "BodyCssClass", "popuptext");
        builder.AddComponentParameter(16, "HeaderCssClass", "popuptext");
        builder.AddComponentParameter(17, "FooterCssClass", "popuptext");
        builder.AddComponentParameter(18, "ShowFooter", true);
        // Visible and VisibleChanged together keep PopupVisible in step with the popup when the
        // user closes it.
        builder.AddComponentParameter(19, "Visible", PopupVisible);
        builder.AddComponentParameter(20, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => PopupVisible = value));
        builder.AddAttribute(21, "Content", (RenderFragment)(content =>
        {
            content.OpenElement(22, "p");
            // The popup body shows the current Fehlertext.
            content.AddContent(23, Fehlertext);
            content.CloseElement();
        }));
        builder.AddAttribute(24, "FooterTemplate", (RenderFragment<IPopupElementInfo>)(PopupContext => footer =>
        {
            footer.OpenComponent<DxButton>(25);
            // The button caption is translated for this page, with "OK" as the fallback text.
            footer.AddComponentParameter(26, "Text", Translator.Translate(PageName, "BT_OK", "OK"));
            footer.AddComponentParameter(27, "RenderStyle", ButtonRenderStyle.Secondary);
            footer.AddComponentParameter(28, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => PopupVisible = false));
            footer.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Fills the form layout. While ShowSpinner is true it emits only a spinner item and returns,
    /// so the title, separator and grid appear only after loading ends.
    /// </summary>
    private void BuildPageLayout(RenderTreeBuilder builder)
    {
        if (ShowSpinner)
        {
            builder.OpenComponent<DxFormLayoutItem>(0);
            builder.AddComponentParameter(1, "CaptionPosition", CaptionPosition.Vertical);
            builder.AddComponentParameter(2, "ColSpanMd", 12);
            builder.AddAttribute(3, "Template", (RenderFragment<object>)(_ => spinner =>
            {
                spinner.AddMarkupContent(4, "<div class=\"spinner\"></div>");
            }));
            builder.CloseComponent();
            return;
        }

        builder.OpenComponent<DxFormLayoutItem>(5);
        builder.AddComponentParameter(6, "CaptionPosition", CaptionPosition.Vertical);
        builder.AddComponentParameter(7, "ColSpanMd", 12);
        builder.AddAttribute(8, "ChildContent", (RenderFragment<object>)(_ => title =>
        {
            title.OpenElement(9, "h1");
            // The title is translated, with "Mail-Einstellungen" as the fallback text.
            title.AddContent(10, Translator.Translate(PageName, "TITEL_TEXT", "Mail-Einstellungen"));
            title.CloseElement();
            title.AddMarkupContent(11, "\r\n             <br>");
        }));
        builder.CloseComponent();

        builder.AddMarkupContent(12, "<div class=\"row\"><div class=\"col-md-12 c7_H2\"><div class=\"col-md-12\" style=\"border-bottom: 4px solid #008e89; margin-top: 1%;\"></div>\r\n                <br></div></div>");

        builder.OpenElement(13, "div");
        builder.AddAttribute(14, "class", "row");
        // Wraps the grid in a loading panel that blocks the content while ShowLoadingPanel is
        // true. CloseOnClick lets the user dismiss the panel, and VisibleChanged writes that back
        // to ShowLoadingPanel.
        builder.OpenComponent<DxLoadingPanel>(15);
        builder.AddComponentParameter(16, "IsContentBlocked", true);
        builder.AddComponentParameter(17, "CloseOnClick", true);
        builder.AddComponentParameter(18, "Text", LoadingPanelText);
        builder.AddComponentParameter(19, "ApplyBackgroundShading", true);
        builder.AddComponentParameter(20, "Visible", ShowLoadingPanel);
        builder.AddComponentParameter(21, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => ShowLoadingPanel = value));
        builder.AddAttribute(22, "ChildContent", (RenderFragment)BuildGrid);
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Renders the grid over SettingsList, keyed on "EmailId", and wires saving to
    /// OnEditMailsettingSaving and the edit form to BuildEditForm.
    /// </summary>
    private void BuildGrid(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "col-md-12 c7_H4");
        builder.OpenComponent<DxGrid>(2);
        builder.AddComponentParameter(3, "Data", SettingsList);
        builder.AddComponentParameter(4, "EditModelSaving", EventCallback.Factory.Create<GridEditModelSavingEventArgs>(this, OnEditMailsettingSaving));
        builder.AddComponentParameter(5, "KeyFieldName", "EmailId");
        builder.AddAttribute(6, "Columns", (RenderFragment)BuildColumns);
        builder.AddAttribute(7, "EditFormTemplate", (RenderFragment<GridEditFormTemplateContext>)BuildEditForm);
        builder.AddComponentReferenceCapture(8, value => Grid = (DxGrid)value);
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void BuildColumns(RenderTreeBuilder builder)
    {
        // Hiding the delete and new buttons leaves editing as the only row action the command
        // column offers.
        builder.OpenComponent<DxGridCommandColumn>(0);
        builder.AddComponentParameter(1, "Width", "100");
        builder.AddComponentParameter(2, "DeleteButtonVisible", false);
        builder.AddComponentParameter(3, "NewButtonVisible", false);
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(4);
        builder.AddComponentParameter(5, "FieldName", "EmailId");
        builder.AddComponentParameter(6, "Caption", "Id");
        builder.AddComponentParameter(7, "Width", "150");
        builder.AddComponentParameter(8, "Visible", true);
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(9);
        builder.AddComponentParameter(10, "FieldName", "TitelD");
        builder.AddComponentParameter(11, "Caption", "Titel");
        builder.AddComponentParameter(12, "Visible", true);
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(13);
        builder.AddComponentParameter(14, "FieldName", "Direction");
        builder.AddComponentParameter(15, "Caption", "Ein/Aus");
        builder.AddComponentParameter(16, "Width", "80");
        builder.AddComponentParameter(17, "Visible", true);
        builder.CloseComponent();
    }

    /// <summary>
    /// Builds the edit form for the row being edited. The cast assumes the grid's edit model is an
    /// OFEmailSetting, and CheckMode runs each time this fragment renders.
    /// </summary>
    private RenderFragment BuildEditForm(GridEditFormTemplateContext editFormContext) => builder =>
    {
        OFEmailSetting es = (OFEmailSetting)editFormContext.EditModel;
        CheckMode(es);

        builder.OpenComponent<DxFormLayout>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(layout =>
        {
            // Id and direction are passed as locked, so they show as disabled fields; every other
            // field is editable. Each setter writes into the edit model that the saving handler
            // later sends.
            AddFormItem(layout, "Id:", 6, TextBox(es.EmailId, v => es.EmailId = v, () => es.EmailId, true));
            AddFormItem(layout, "Ein/Aus:", 3, TextBox(es.Direction, v => es.Direction = v, () => es.Direction, true));
            AddFormItem(layout, "HTML:", 3, HtmlCheckBox(es));
            AddFormItem(layout, "Sender:", 6, TextBox(es.SenderFriendlyname, v => es.SenderFriendlyname = v, () => es.SenderFriendlyname, false));
            AddFormItem(layout, "Empfänger (Mail):", 3, TextBox(es.EmailEmpfaenger, v => es.EmailEmpfaenger = v, () => es.EmailEmpfaenger, false));
            AddFormItem(layout, "CC:", 3, TextBox(es.EmailCc, v => es.EmailCc = v, () => es.EmailCc, false));
            AddFormItem(layout, "Titel (deutsch):", 6, TextBox(es.TitelD, v => es.TitelD = v, () => es.TitelD, false));
            AddFormItem(layout, "Titel (franz.):", 6, TextBox(es.TitelF, v => es.TitelF = v, () => es.TitelF, false));
            AddFormItem(layout, "Titel (ital.):", 6, TextBox(es.TitelI, v => es.TitelI = v, () => es.TitelI, false));
            AddFormItem(layout, "Betreff (deutsch):", 6, TextBox(es.SubjectD, v => es.SubjectD = v, () => es.SubjectD, false));
            AddFormItem(layout, "Betreff (franz):", 6, TextBox(es.SubjectF, v => es.SubjectF = v, () => es.SubjectF, false));
            AddFormItem(layout, "Betreff (ital.):", 6, TextBox(es.SubjectI, v => es.SubjectI = v, () => es.SubjectI, false));
            AddFormItem(layout, "Body (deutsch):", 12, Memo(es.BodyD, v => es.BodyD = v, () => es.BodyD));
            AddFormItem(layout, "Body (franz):", 12, Memo(es.BodyF, v => es.BodyF = v, () => es.BodyF));
            AddFormItem(layout, "Body (ital):", 12, Memo(es.BodyI, v => es.BodyI = v, () => es.BodyI));
        }));
        builder.CloseComponent();
    };

    /// <summary>
    /// Adds one captioned layout item. The colSpan counts medium-size columns out of 12, so 6 takes
    /// half a row and 12 a full row; the template ignores its context argument.
    /// </summary>
    private static void AddFormItem(RenderTreeBuilder builder, string caption, int colSpan, RenderFragment content)
    {
        builder.OpenComponent<DxFormLayoutItem>(0);
        builder.AddComponentParameter(1, "Caption", caption);
        builder.AddComponentParameter(2, "ColSpanMd", colSpan);
        builder.AddAttribute(3, "ChildContent", (RenderFragment<object>)(_ => content));
        builder.CloseComponent();
    }

    /// <summary>
    /// Renders a text box bound through setter and expression. When locked it is disabled;
    /// otherwise ReadOnly is explicitly false.
    /// </summary>
    private RenderFragment TextBox(string value, Action<string> setter, Expression<Func<string>> expression, bool locked) => builder =>
    {
        builder.OpenComponent<DxTextBox>(0);
        if (locked)
        {
            // The two branches use different sequence numbers, so the diff treats Enabled and
            // ReadOnly as separate attributes.
            builder.AddComponentParameter(1, "Enabled", false);
        }
        else
        {
            builder.AddComponentParameter(2, "ReadOnly", false);
        }
        builder.AddComponentParameter(3, "Text", value);
        builder.AddComponentParameter(4, "TextChanged", EventCallback.Factory.Create<string>(this, setter));
        // The expression tells the editor which model property it is bound to, alongside the value
        // and change callback.
        builder.AddComponentParameter(5, "TextExpression", expression);
        builder.CloseComponent();
    };

    /// <summary>
    /// Renders a five-row memo editor for the long body texts, bound the same way as TextBox but
    /// never locked.
    /// </summary>
    private RenderFragment Memo(string value, Action<string> setter, Expression<Func<string>> expression) => builder =>
    {
        builder.OpenComponent<DxMemo>(0);
        builder.AddComponentParameter(1, "Rows", 5);
        builder.AddComponentParameter(2, "Text", value);
        builder.AddComponentParameter(3, "TextChanged", EventCallback.Factory.Create<string>(this, setter));
        builder.AddComponentParameter(4, "TextExpression", expression);
        builder.CloseComponent();
    };

    /// <summary>
    /// Binds a checkbox directly to the setting's Html flag, so toggling it updates the edit model
    /// at once.
    /// </summary>
    private RenderFragment HtmlCheckBox(OFEmailSetting es) => builder =>
    {
        builder.OpenComponent<DxCheckBox<bool>>(0);
        builder.AddComponentParameter(1, "Checked", es.Html);
        builder.AddComponentParameter(2, "CheckedChanged", EventCallback.Factory.Create<bool>(this, v => es.Html = v));
        builder.AddComponentParameter(3, "CheckedExpression", (Expression<Func<bool>>)(() => es.Html));
        builder.CloseComponent();
    };
}
