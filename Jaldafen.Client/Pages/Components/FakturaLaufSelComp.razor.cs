/*
 * Shows a selection form with two dates and a customer picker, and loads the customers from the
 * service when the component initializes. OnJaldafenInitialized turns the spinner on and calls
 * ReadKunden, which fills KundenList and then forces a re-render. BuildRenderTree lays out the two
 * date editors and the multi-column combo box. Each editor writes its value straight back into
 * FakturaDatum, BisDatum or SelectedKunde, and these public properties, together with KundenId,
 * hold the current selection for code that reads the component instance.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Jaldafen.Client.Helper;
using OfosProto;

namespace Jaldafen.Client.Pages.Components
{
    public class FakturaLaufSelComp : JaldafenComponentBase
    {
        /// <summary>
        /// This is not a [Parameter], so a parent cannot set it through markup; it changes only
        /// through the combo box or by assignment on the instance.
        /// </summary>
        public OFKunde? SelectedKunde { get; set; }

        /// <summary>
        /// Callers get string.Empty, not null, when no customer is picked.
        /// </summary>
        public string KundenId
        {
            get
            {
                if (SelectedKunde != null)
                {
                    return SelectedKunde.KundeId;
                }
                return string.Empty;
            }
        }

        List<OFKunde> _KundenList = new List<OFKunde>();
        /// <summary>
        /// The setter swaps the reference. ReadKunden also assigns a fresh list, so a list obtained
        /// earlier from the getter is not changed by a reload.
        /// </summary>
        public List<OFKunde> KundenList
        {
            get
            {
                return _KundenList;
            }
            set
            {
                _KundenList = value;
            }
        }

        /// <summary>
        /// Both dates start at today's date with no time part each time the component is created.
        /// </summary>
        public DateTime FakturaDatum { get; set; } = DateTime.Today;
        public DateTime BisDatum { get; set; } = DateTime.Today;

        public FakturaLaufSelComp() : base("FakturaLaufSelComp")
        {
        }

        /// <summary>
        /// Because this is async void, its caller cannot await the load; until ReadKunden finishes,
        /// KundenList is the empty list created with the instance.
        /// </summary>
        protected override async void OnJaldafenInitialized()
        {
            ShowSpinner = true;
            await ReadKunden();
        }

        async Task ReadKunden()
        {
            ReadKundenRequest request = new ReadKundenRequest { Token = _AppDataManager.C7Token };
            ReadKundenResponse antwort = new ReadKundenResponse();
            try
            {
                antwort = await _JaldafenServiceClient.ReadKundenAsync(request);

                // On success the old list is replaced by a new one holding all returned customers;
                // on failure the old list stays and only the message is shown.
                if (antwort.Success == true)
                {
                    _KundenList = new List<OFKunde>();
                    _KundenList.AddRange(antwort.Kunden);
                }
                else
                {
                    ShowError(antwort.Message);
                }
            }
            catch (Exception es)
            {
                ShowError(es.Message);
            }
            finally
            {
                ShowSpinner = false;
            }
            // Runs in every outcome, so the spinner change and any new list get rendered;
            // InvokeAsync puts the call on the renderer's synchronization context after the
            // awaited service call.
            await InvokeAsync(StateHasChanged);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<link rel=\"stylesheet\" href=\"/css/c7.css\">\r\n\r\n");
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "d-flex flex-fill pt-1 pb-2 w-100");
            builder.OpenComponent<DxFormLayout>(3);
            builder.AddComponentParameter(4, "CssClass", "w-100");
            // The layout content is a method group, so BuildLayoutItems writes into its own
            // builder frame, with sequence numbers continuing from 6.
            builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildLayoutItems);
            builder.CloseComponent();
            builder.CloseElement();
        }

        private void BuildLayoutItems(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayoutItem>(6);
            builder.AddComponentParameter(7, "Caption", Translator.Translate(PageName, "TXT_FADAT", "Faktura-Datum:"));
            builder.AddComponentParameter(8, "CaptionPosition", CaptionPosition.Horizontal);
            builder.AddComponentParameter(9, "CssClass", "c7_popuprand");
            builder.AddComponentParameter(10, "ColSpanMd", 6);
            builder.AddAttribute(11, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
            {
                itemBuilder.OpenComponent<DxDateEdit<DateTime>>(12);
                itemBuilder.AddComponentParameter(13, "DisplayFormat", "dd.MM.yyyy");
                itemBuilder.AddComponentParameter(14, "ReadOnly", false);
                // Date, DateChanged and DateExpression together form a two-way binding: the editor
                // shows FakturaDatum, writes picked dates back into it, and the expression
                // identifies the bound field for form validation.
                itemBuilder.AddComponentParameter(15, "Date", FakturaDatum);
                itemBuilder.AddComponentParameter(16, "DateChanged", EventCallback.Factory.Create<DateTime>(this, value => { FakturaDatum = value; }));
                itemBuilder.AddComponentParameter(17, "DateExpression", (Expression<Func<DateTime>>)(() => FakturaDatum));
                itemBuilder.CloseComponent();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(18, "\r\n\r\n        ");

            builder.OpenComponent<DxFormLayoutItem>(19);
            builder.AddComponentParameter(20, "Caption", Translator.Translate(PageName, "TXT_GUBIS", "Datum bis:"));
            builder.AddComponentParameter(21, "CaptionPosition", CaptionPosition.Horizontal);
            builder.AddComponentParameter(22, "CssClass", "c7_popuprand");
            builder.AddComponentParameter(23, "ColSpanMd", 6);
            builder.AddAttribute(24, "ChildContent", (RenderFragment<object>)(context => itemBuilder =>
            {
                itemBuilder.OpenComponent<DxDateEdit<DateTime>>(25);
                itemBuilder.AddComponentParameter(26, "DisplayFormat", "dd.MM.yyyy");
                itemBuilder.AddComponentParameter(27, "ReadOnly", false);
                // Same three-part binding as above, targeting BisDatum.
                itemBuilder.AddComponentParameter(28, "Date", BisDatum);
                itemBuilder.AddComponentParameter(29, "DateChanged", EventCallback.Factory.Create<DateTime>(this, value => { BisDatum = value; }));
                itemBuilder.AddComponentParameter(30, "DateExpression", (Expression<Func<DateTime>>)(() => BisDatum));
                itemBuilder.CloseComponent();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(31, "\r\n\r\n        ");

            builder.OpenComponent<DxFormLayoutItem>(32);
            builder.AddComponentParameter(33, "Caption", "Kunden");
            builder.AddComponentParameter(34, "CaptionPosition", CaptionPosition.Horizontal);
            builder.AddComponentParameter(35, "CssClass", "c7_popuprand");
            builder.AddComponentParameter(36, "ColSpanMd", 12);
            // The lambda ignores the item context and returns the method group, so the combo box
            // is built in a separate frame.
            builder.AddAttribute(37, "ChildContent", (RenderFragment<object>)(context => BuildKundenComboBox));
            builder.CloseComponent();
        }

        private void BuildKundenComboBox(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxComboBox<OFKunde, OFKunde>>(38);
            // Data is the list reference read at render time; since ReadKunden replaces the list
            // and then re-renders, the combo box receives the new list.
            builder.AddComponentParameter(39, "Data", KundenList);
            builder.AddComponentParameter(40, "FilteringMode", DataGridFilteringMode.Contains);
            // The placeholders take the column values in the order the columns are declared below
            // ({0} KundeId, {1} Kundenname, {2} Plz, {3} Ort), so a selected customer shows as
            // those four values separated by spaces.
            builder.AddComponentParameter(41, "EditFormat", "{0} {1} {2} {3}");
            builder.AddAttribute(42, "spellcheck", "false");
            builder.AddComponentParameter(43, "CssClass", "cbMultiColumn");
            builder.AddComponentParameter(44, "Value", SelectedKunde);
            builder.AddComponentParameter(45, "ValueChanged", EventCallback.Factory.Create<OFKunde>(this, value => { SelectedKunde = value; }));
            // The null-forgiving operator only satisfies the non-nullable expression type;
            // SelectedKunde can still be null while nothing is picked.
            builder.AddComponentParameter(46, "ValueExpression", (Expression<Func<OFKunde>>)(() => SelectedKunde!));
            // The FieldName strings must match OFKunde property names, because the columns look
            // values up by name.
            builder.AddComponentParameter(47, "Columns", (RenderFragment)(columnBuilder =>
            {
                columnBuilder.OpenComponent<DxListEditorColumn>(48);
                columnBuilder.AddComponentParameter(49, "FieldName", "KundeId");
                columnBuilder.AddComponentParameter(50, "Caption", "Id");
                columnBuilder.AddComponentParameter(51, "Width", "80px");
                columnBuilder.CloseComponent();
                columnBuilder.AddMarkupContent(52, "\r\n                    ");
                columnBuilder.OpenComponent<DxListEditorColumn>(53);
                columnBuilder.AddComponentParameter(54, "FieldName", "Kundenname");
                columnBuilder.AddComponentParameter(55, "Caption", "Name");
                columnBuilder.AddComponentParameter(56, "Width", "200px");
                columnBuilder.CloseComponent();
                columnBuilder.AddMarkupContent(57, "\r\n                    ");
                columnBuilder.OpenComponent<DxListEditorColumn>(58);
                columnBuilder.AddComponentParameter(59, "FieldName", "Plz");
                columnBuilder.AddComponentParameter(60, "Caption", "PLZ");
                columnBuilder.AddComponentParameter(61, "Width", "80px");
                columnBuilder.CloseComponent();
                columnBuilder.AddMarkupContent(62, "\r\n                    ");
                columnBuilder.OpenComponent<DxListEditorColumn>(63);
                columnBuilder.AddComponentParameter(64, "FieldName", "Ort");
                columnBuilder.AddComponentParameter(65, "Caption", "Ort");
                columnBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
