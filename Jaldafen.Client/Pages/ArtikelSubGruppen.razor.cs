/*
 * Shows article subgroups to administrators in a DevExpress grid, where they can create, edit and
 * delete them, open an image upload popup for a row, or go to a translation page for it.
 * ReadArtikelSubgruppen fetches the list from _JaldafenServiceClient with the user's token and
 * selected language and puts it in _GruppenList, which the grid uses as its data. Grid save and
 * delete events validate the row, call the write or delete service, reload the list and store it
 * in _AppDataManager.ArtikelSubgruppen. ShowSpinner replaces the whole layout while the first load
 * runs. ShowLoadingPanel covers the grid while a save or delete runs. The markup is built by hand
 * in BuildRenderTree, RenderGridColumns and RenderEditForm, and the edit form uses CheckMode to
 * decide whether the Id can be edited. CS1998 warns about async methods that contain no await; it
 * is turned off for the whole file.
 */
#pragma warning disable 1998

using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Jaldafen.Client.Helper;
using Jaldafen.Client.Pages.Components;
using Jaldafen.Shared.BOS;
using OfosProto;
using System.Linq.Expressions;


namespace Jaldafen.Client.Pages
{
    /// <summary>
    /// Blazor route for this page; the class builds its markup in code, so the route is given as an
    /// attribute instead of a page directive.
    /// </summary>
    [Route("/ArtikelSubGruppen")]
    public class ArtikelSubGruppen : JaldafenComponentBase
    {
        /// <summary>
        /// The page name goes to the base class; PageName is later passed with the key to
        /// Translator.Translate.
        /// </summary>
        public ArtikelSubGruppen() : base("ArtikelSubGruppen") { }

        /// <summary>
        /// Read by the Id text box in RenderEditForm as its Enabled value, and set by CheckMode on
        /// each render of the edit form.
        /// </summary>
        private bool NewMode { get; set; } = false;
        /// <summary>The edit model of the row being created; it stays new while its Id is typed.</summary>
        private OFArtikelSubgruppe? NewGruppe;
        /// <summary>
        /// Starts as a detached instance and is replaced by the real grid through the reference
        /// capture in BuildRenderTree after the first render.
        /// </summary>
        public IGrid? Grid { get; set; } = new DxGrid();
        /// <summary>
        /// The read path replaces this list with a new instance instead of clearing it, so a list
        /// already stored in _AppDataManager.ArtikelSubgruppen is never changed in place by a later
        /// reload.
        /// </summary>
        private List<OFArtikelSubgruppe> _GruppenList = new List<OFArtikelSubgruppe>();
        public List<OFArtikelSubgruppe> GruppenList { get { return _GruppenList; } set { _GruppenList = value; } }


        /// <summary>
        /// Non-administrators are redirected, and the return stops them before any service call is
        /// made; administrators see the spinner until the first read finishes.
        /// </summary>
        protected override async void OnJaldafenInitialized()
        {
            if (!_AppDataManager.UserAdministrator)
            {
                _NavigationManager.NavigateTo("/LandingPage");
                return;
            }

            ShowSpinner = true;

            await ReadArtikelSubgruppen();
        }


        /// <summary>
        /// Loads every subgroup in the selected language. On success the grid list is replaced. On
        /// a service failure or an exception the old list stays and the message goes to ShowError.
        /// </summary>
        private async System.Threading.Tasks.Task ReadArtikelSubgruppen()
        {
            // Every service call on this page sends _AppDataManager.C7Token; this one also sends
            // the selected language Id.
            var request = new ReadArtikelSubGruppenRequest
            {
                Token = _AppDataManager.C7Token,
                SprachCode = _AppDataManager.SelectedSprache.Id
            };


            var response = new ReadArtikelSubGruppenResponse();
            try
            {
                response = await _JaldafenServiceClient.ReadArtikelSubGruppenAsync(request);
                if (response.Success)
                {
                    // A new list object also gives the grid a new Data reference on the next
                    // render.
                    _GruppenList = new List<OFArtikelSubgruppe>();
                    _GruppenList.AddRange(response.ArtikelSubgruppen);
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
                // Runs even when the call throws, so the page always leaves the spinner layout
                // once the first load ends.
                ShowSpinner = false;
            }
            // Queues a re-render through the component's dispatcher, because this method resumes
            // after an await and can be reached from the init path and from both grid handlers.
            await InvokeAsync(StateHasChanged);

        }


        private void OnFormatRow(GridCustomizeElementEventArgs e)
        {
        }


        /// <summary>
        /// Sets NewMode from the edit model: an empty or null Id means a row that has not been
        /// saved yet. This is called from RenderEditForm on every render of the form, so the Id box
        /// is enabled only while creating. A new row's model stays new after its Id is typed, so
        /// the Id can still be corrected.
        /// </summary>
        public void CheckMode(OFArtikelSubgruppe test)
        {
            if (string.IsNullOrEmpty(test.Id) || ReferenceEquals(test, NewGruppe))
            {
                NewGruppe = test;
                NewMode = true;
                return;
            }

            NewMode = false;
        }


        /// <summary>
        /// Handles the grid's EditModelSaving event for new and changed rows. Setting e.Cancel
        /// stops the save and keeps the edit form open with the user's input, so the user can
        /// correct it after an error message. Errors from validation are shown here, and errors
        /// from the service are shown inside SaveSubGruppe.
        /// </summary>
        private async System.Threading.Tasks.Task OnEditSubGruppeSaving(GridEditModelSavingEventArgs e)
        {
            // Anything that is not a subgroup model is rejected without a message.
            if (e.EditModel is not OFArtikelSubgruppe)
            {
                e.Cancel = true;
                return;
            }

            var gruppe = (OFArtikelSubgruppe)e.EditModel;

            string message = string.Empty;
            // All rule failures come back in one message, so the user sees every problem at once
            // instead of one per save attempt.
            if (!ValidateData(gruppe, out message))
            {
                e.Cancel = true;
                ShowError(message);
                return;
            }


            // Blocks the grid until the write and the reload have both finished.
            ShowLoadingPanel = true;
            if (await SaveSubGruppe(gruppe, e.IsNew))
            {
                // The grid is reloaded from the service instead of being patched locally, so
                // values set by the server appear in the grid.
                await ReadArtikelSubgruppen();
                // The shared list is set to whatever _GruppenList holds after the reload; if the
                // reload failed, that is still the previous list.
                _AppDataManager.ArtikelSubgruppen = _GruppenList;
            }
            else
            {
                // Cleared here because the return skips the shared cleanup below.
                ShowLoadingPanel = false;
                e.Cancel = true;
                return;
            }
            ShowLoadingPanel = false;
            await InvokeAsync(StateHasChanged);

        }


        /// <summary>
        /// Checks all three rules and adds a line for each failure to errmsg. Example: Id "02" with
        /// a Bezeichnung of 120 characters gives two lines and returns false, while Id "0002" with
        /// short texts returns true and an empty errmsg.
        /// </summary>
        private bool ValidateData(OFArtikelSubgruppe gruppe, out string errmsg)
        {
            bool valid = true;
            errmsg = string.Empty;

            // The Id must be exactly four characters, so "002" and "00002" are both rejected.
            if (gruppe.Id.Length != 4)
            {
                errmsg = errmsg + string.Format("{0}{1})", "Id muss 4 Zeichen lang sein. (Bsp. >0002<)", Environment.NewLine);
                valid = false;
            }

            // The Bezeichnung may have up to 100 characters; 100 passes and 101 fails.
            if (gruppe.Bezeichnung.Length > 100)
            {
                errmsg = errmsg + string.Format("{0}{1})", "Bezeichnung darf maimal 100 Zeichen lang sein.", Environment.NewLine);
                valid = false;
            }

            // The Beschrieb may have up to 300 characters.
            if (gruppe.Beschrieb.Length > 300)
            {
                errmsg = errmsg + string.Format("{0}{1})", "Beschrieb darf maimal 300 Zeichen lang sein.", Environment.NewLine);
                valid = false;
            }



            return valid;
        }


        /// <summary>
        /// Sends the edited model to the write service and returns true unless the service reports
        /// failure or the call throws. In both failure cases the message has already been shown, so
        /// the caller only cancels.
        /// </summary>
        private async Task<bool> SaveSubGruppe(OFArtikelSubgruppe sub_gruppe, bool isNew)
        {
            var ritorno = true;
            // The whole edit model is sent with the token and the selected language Id.
            var request = new WriteArtikelSubGruppenRequest
            {
                Token = _AppDataManager.C7Token,
                SubGruppe = sub_gruppe,
                SprachCode = _AppDataManager.SelectedSprache.Id,
            };

            var response = new WriteArtikeSubGruppenResponse();
            try
            {
                response = await _JaldafenServiceClient.WriteArtikelSubGruppenAsync(request);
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
        /// The grid awaits this handler, so e.Cancel set after the awaited delete still keeps the
        /// row.
        /// </summary>
        public async System.Threading.Tasks.Task OnGruppeDeleting(GridDataItemDeletingEventArgs e)
        {
            // Any data item that is not a subgroup is refused, and the row stays.
            if (e.DataItem is not OFArtikelSubgruppe)
            {
                e.Cancel = true;
                return;
            }

            // Blocks the grid until the delete and the reload have both finished.
            ShowLoadingPanel = true;
            OFArtikelSubgruppe gruppe = (OFArtikelSubgruppe)e.DataItem;
            if (await DeleteSubGruppe(gruppe))
            {
                // As on the save path, the shared list follows the reload.
                await ReadArtikelSubgruppen();
                _AppDataManager.ArtikelSubgruppen = _GruppenList;
            }
            else
            {
                // Cleared before the return, because the cleanup after the if-else is skipped on
                // this path.
                ShowLoadingPanel = false;
                e.Cancel = true;
                return;
            }
            ShowLoadingPanel = false;

            await InvokeAsync(StateHasChanged);
        }


        /// <summary>
        /// Returns true unless the delete service reports failure or the call throws; the error is
        /// shown here. Unlike read and write, this request carries no language code.
        /// </summary>
        private async Task<bool> DeleteSubGruppe(OFArtikelSubgruppe sub_gruppe)
        {
            var ritorno = true;
            var request = new DeleteArtikelSubGruppeRequest
            {
                Token = _AppDataManager.C7Token,
                SubGruppe = sub_gruppe,
            };

            var response = new DeleteArtikelSubGruppeResponse();
            try
            {
                response = await _JaldafenServiceClient.DeleteArtikelSubGruppeAsync(request);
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



        #region Bild-Popup
        /// <summary>
        /// Bound to the image popup's Visible value and set back through its VisibleChanged
        /// callback, so closing the popup from its own header keeps this flag in step.
        /// </summary>
        public bool BildDlgVisible { get; set; } = false;
        /// <summary>
        /// The row passed to BildUploadComp inside the image popup.
        /// </summary>
        public OFArtikelSubgruppe SelectedGruppe { get; set; }
        /// <summary>
        /// Filled in by the reference capture in the popup body when the upload component renders.
        /// </summary>
        public BildUploadComp? ArtikelBildDialog;
        /// <summary>
        /// Called by the Bild button in a grid cell with that row's RowId. Ids of zero or below,
        /// and Ids not found in the list, are ignored. The row is stored before the popup is made
        /// visible, so the popup body renders with the chosen subgroup.
        /// </summary>
        private void OnBildClicked(int row_id)
        {
            if (row_id <= 0)
            {
                return;
            }

            // RowId is also the grid's KeyFieldName, so this finds the same list object the grid
            // shows for that row.
            OFArtikelSubgruppe gruppe = GruppenList.FirstOrDefault(x => x.RowId == row_id);
            if (gruppe == null)
            {
                return;
            }

            SelectedGruppe = gruppe;
            BildDlgVisible = true;

        }


        /// <summary>
        /// Closes the image popup for either result; the grid is not reloaded.
        /// </summary>
        public void OnBildSaved(bool result)
        {
            BildDlgVisible = false;
        }
        #endregion Bild-Popup



        #region Translation-Popup
        /// <summary>
        /// Stores the chosen row in _AppDataManager.SelectedArtikelSubGruppeTransl before
        /// navigating, because the translation route is opened without any parameter for the row.
        /// Unknown or non-positive Ids do nothing.
        /// </summary>
        private void OnTranslationClicked(int row_id)
        {
            if (row_id <= 0)
            {
                return;
            }

            OFArtikelSubgruppe gruppe = GruppenList.FirstOrDefault(x => x.RowId == row_id);
            if (gruppe != null)
            {
                _AppDataManager.SelectedArtikelSubGruppeTransl = gruppe;
                _NavigationManager.NavigateTo("/ArtikelSubGruppenTranslation");
            }
        }
        #endregion Translation-Popup



        #region Layout
        /// <summary>
        /// Builds the page by hand. Sequence numbers are fixed literals so the renderer can match
        /// frames between renders. The spinner check decides whether the title and grid are built
        /// at all, and the two popups at the end are always present and shown only through their
        /// Visible flags.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Adds this as raw markup into the page content, ahead of every component.
            builder.AddMarkupContent(0, "<head><link href=\"/css/c7.css\" rel=\"stylesheet\"></head>\r\n\r\n");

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

            builder.OpenComponent<DxFormLayout>(6);
            builder.AddAttribute(7, "ItemSizeMode", SizeMode.Medium);
            builder.AddAttribute(8, "ChildContent", (RenderFragment)(layout =>
            {
                // While the first load is running, only the spinner item is built, and the return
                // skips the title, the divider and the grid.
                if (ShowSpinner)
                {
                    layout.OpenComponent<DxFormLayoutItem>(9);
                    layout.AddAttribute(10, "CaptionPosition", CaptionPosition.Horizontal);
                    layout.AddAttribute(11, "ColSpanMd", 12);
                    layout.AddAttribute(12, "Template", (RenderFragment<object>)(context => spinner =>
                    {
                        spinner.AddMarkupContent(13, "<div class=\"spinner\"></div>");
                    }));
                    layout.CloseComponent();
                    return;
                }

                layout.OpenComponent<DxFormLayoutItem>(14);
                layout.AddAttribute(15, "CaptionPosition", CaptionPosition.Horizontal);
                layout.AddAttribute(16, "ColSpanMd", 12);
                layout.AddAttribute(17, "ChildContent", (RenderFragment<object>)(context => title =>
                {
                    title.AddMarkupContent(18, "<h1>Artikel-Subgruppen</h1>\r\n            <br>");
                }));
                layout.CloseComponent();

                // Static divider markup between the title and the grid.
                layout.AddMarkupContent(19, "<div class=\"row\"><div class=\"col-md-12 c7_H2\"><div class=\"col-md-12\" style=\"border-bottom: 4px solid #008e89; margin-top: 1%;\"></div>\r\n                <br></div></div>");

                layout.OpenElement(20, "div");
                layout.AddAttribute(21, "class", "row");
                // The panel covers the grid while ShowLoadingPanel is true. With CloseOnClick, a
                // click can hide it, and VisibleChanged writes that back into ShowLoadingPanel.
                layout.OpenComponent<DxLoadingPanel>(22);
                layout.AddAttribute(23, "IsContentBlocked", true);
                layout.AddAttribute(24, "CloseOnClick", true);
                layout.AddAttribute(25, "Text", LoadingPanelText);
                layout.AddAttribute(26, "ApplyBackgroundShading", true);
                layout.AddAttribute(27, "Visible", ShowLoadingPanel);
                layout.AddAttribute(28, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => { ShowLoadingPanel = value; }));
                layout.AddAttribute(29, "ChildContent", (RenderFragment)(panel =>
                {
                    panel.OpenElement(30, "div");
                    panel.AddAttribute(31, "class", "col-md-12 c7_H4");
                    panel.OpenComponent<DxGrid>(32);
                    // The grid reads GruppenList on each render, so a list replaced by
                    // ReadArtikelSubgruppen appears after the next StateHasChanged.
                    panel.AddAttribute(33, "Data", GruppenList);
                    panel.AddAttribute(34, "CustomizeElement", new Action<GridCustomizeElementEventArgs>(OnFormatRow));
                    panel.AddAttribute(35, "EditModelSaving", EventCallback.Factory.Create<GridEditModelSavingEventArgs>(this, OnEditSubGruppeSaving));
                    panel.AddAttribute(36, "DataItemDeleting", EventCallback.Factory.Create<GridDataItemDeletingEventArgs>(this, OnGruppeDeleting));
                    // Rows are identified by RowId, the same value the Bild and Übersetzung
                    // buttons pass to their handlers.
                    panel.AddAttribute(37, "KeyFieldName", "RowId");
                    panel.AddAttribute(38, "ShowFilterRow", true);
                    panel.AddAttribute(39, "PageSize", 10);
                    panel.AddAttribute(40, "PageSizeSelectorVisible", true);
                    // Edit-form mode uses the form from RenderEditForm below instead of in-row
                    // editors.
                    panel.AddAttribute(41, "EditMode", GridEditMode.EditForm);
                    panel.AddAttribute(42, "EditorRenderMode", GridEditorRenderMode.Integrated);
                    panel.AddAttribute(43, "Columns", RenderGridColumns());
                    panel.AddAttribute(44, "EditFormTemplate", (RenderFragment<GridEditFormTemplateContext>)(editFormContext => RenderEditForm(editFormContext)));
                    // Replaces the placeholder instance set on the Grid property with the rendered
                    // grid.
                    panel.AddComponentReferenceCapture(45, value => { Grid = (DxGrid)value; });
                    panel.CloseComponent();
                    panel.CloseElement();
                }));
                layout.CloseComponent();
                layout.CloseElement();
            }));
            builder.CloseComponent();

            builder.OpenElement(46, "div");
            builder.AddAttribute(47, "class", "target-container");
            // Clicking this container sets PopupVisible, which opens the message popup below.
            builder.AddAttribute(48, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { PopupVisible = true; }));
            builder.CloseElement();

            // Message popup that shows Fehlertext. Its OK button and its own close action both set
            // PopupVisible to false.
            builder.OpenComponent<DxPopup>(49);
            builder.AddAttribute(50, "HeaderText", "System-Meldung");
            builder.AddAttribute(51, "CssClass", "loginpopupfontsize");
            builder.AddAttribute(52, "BodyCssClass", "popuptext");
            builder.AddAttribute(53, "HeaderCssClass", "popuptext");
            builder.AddAttribute(54, "FooterCssClass", "popuptext");
            builder.AddAttribute(55, "ShowFooter", true);
            builder.AddAttribute(56, "Visible", PopupVisible);
            builder.AddAttribute(57, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => { PopupVisible = value; }));
            builder.AddAttribute(58, "Content", (RenderFragment)(content =>
            {
                content.OpenElement(59, "p");
                content.AddContent(60, Fehlertext);
                content.CloseElement();
            }));
            builder.AddAttribute(61, "FooterTemplate", (RenderFragment<IPopupElementInfo>)(context => footer =>
            {
                footer.OpenElement(62, "button");
                footer.AddAttribute(63, "class", "btnpopup");
                footer.AddAttribute(64, "style", "max-width: 140px; align-self: center; margin-bottom: 10px;");
                footer.AddAttribute(65, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { PopupVisible = false; }));
                footer.AddContent(66, Translator.Translate(PageName, "OK", "OK"));
                footer.CloseElement();
            }));
            builder.CloseComponent();

            // Image popup placed at the top right. It has no footer, so it is closed by
            // OnBildSaved or by its own close action.
            builder.OpenComponent<DxPopup>(67);
            builder.AddAttribute(68, "HorizontalAlignment", HorizontalAlignment.Right);
            builder.AddAttribute(69, "VerticalAlignment", VerticalAlignment.Top);
            builder.AddAttribute(70, "CssClass", "loginpopupfontsize");
            builder.AddAttribute(71, "ShowFooter", false);
            builder.AddAttribute(72, "HeaderText", Translator.Translate(PageName, "ARTBILD_TIT", "Gruppen-Bild"));
            builder.AddAttribute(73, "Visible", BildDlgVisible);
            builder.AddAttribute(74, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => { BildDlgVisible = value; }));
            builder.AddAttribute(75, "BodyContentTemplate", (RenderFragment<IPopupElementInfo>)(context => body =>
            {
                body.OpenComponent<BildUploadComp>(76);
                body.AddAttribute(77, "ArtikelSubgruppe", SelectedGruppe);
                body.AddAttribute(78, "OnFileSaved", EventCallback.Factory.Create<bool>(this, OnBildSaved));
                body.AddComponentReferenceCapture(79, value => { ArtikelBildDialog = (BildUploadComp)value; });
                body.CloseComponent();
            }));
            builder.CloseComponent();
        }


        /// <summary>
        /// Builds the grid columns: a command column, three data columns, the Status column with a
        /// combo box in the filter row, and two button columns bound to RowId. The button columns
        /// cannot be exported and have no filter editor.
        /// </summary>
        private RenderFragment RenderGridColumns() => columns =>
        {
            // The command column shows the grid's built-in new, edit and delete buttons, which
            // raise EditModelSaving and DataItemDeleting.
            columns.OpenComponent<DxGridCommandColumn>(0);
            columns.AddAttribute(1, "Width", "100");
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(2);
            columns.AddAttribute(3, "FieldName", "ArtikelKatId");
            columns.AddAttribute(4, "Caption", "Kategorie-Id");
            columns.AddAttribute(5, "Width", "100");
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(6);
            columns.AddAttribute(7, "FieldName", "Id");
            columns.AddAttribute(8, "Caption", "Id");
            columns.AddAttribute(9, "Width", "100");
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(10);
            columns.AddAttribute(11, "FieldName", "Bezeichnung");
            columns.AddAttribute(12, "Caption", "Bezeichnung");
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(13);
            columns.AddAttribute(14, "FieldName", "Status");
            columns.AddAttribute(15, "Caption", "Status");
            columns.AddAttribute(16, "Width", "100");
            // Replaces the Status filter text box with a combo box over
            // _AppDataManager.ArtikelStati. Its value is the status Id, which is matched against
            // the Status field, while the user sees the status Bezeichnung.
            columns.AddAttribute(17, "FilterRowCellTemplate", (RenderFragment<GridDataColumnFilterRowCellTemplateContext>)(artikelstat => filter =>
            {
                filter.OpenComponent<DxComboBox<OFArtikelStatus, string>>(18);
                // A null FilterRowValue stays null and leaves the combo box empty; choosing or
                // clearing an entry writes the value back into the filter row.
                filter.AddAttribute(19, "Value", (string)artikelstat.FilterRowValue);
                filter.AddAttribute(20, "ValueChanged", EventCallback.Factory.Create<string>(this, value => { artikelstat.FilterRowValue = value; }));
                filter.AddAttribute(21, "Data", _AppDataManager.ArtikelStati);
                filter.AddAttribute(22, "ValueFieldName", "Id");
                filter.AddAttribute(23, "TextFieldName", "Bezeichnung");
                filter.AddAttribute(24, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Auto);
                filter.CloseComponent();
            }));
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(25);
            columns.AddAttribute(26, "FieldName", "RowId");
            columns.AddAttribute(27, "Caption", "Bild");
            columns.AddAttribute(28, "Width", "100");
            columns.AddAttribute(29, "ExportEnabled", false);
            columns.AddAttribute(30, "TextAlignment", GridTextAlignment.Center);
            // The cell value is the row's RowId, turned into an int for the Bild button handler.
            columns.AddAttribute(31, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(trans_ctx => cell =>
            {
                int row_id = Convert.ToInt32(trans_ctx.Value);
                cell.OpenComponent<DxButton>(32);
                cell.AddAttribute(33, "Text", "Bild");
                cell.AddAttribute(34, "RenderStyle", ButtonRenderStyle.Primary);
                cell.AddAttribute(35, "RenderStyleMode", ButtonRenderStyleMode.Outline);
                cell.AddAttribute(36, "IconCssClass", "btn-icon-bild filter-btnicon");
                cell.AddAttribute(37, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnBildClicked(row_id)));
                cell.CloseComponent();
            }));
            // An empty paragraph takes the place of the filter editor in this column.
            columns.AddAttribute(38, "FilterRowCellTemplate", (RenderFragment<GridDataColumnFilterRowCellTemplateContext>)(filtercontext => filter =>
            {
                filter.AddMarkupContent(39, "<p></p>");
            }));
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(40);
            columns.AddAttribute(41, "FieldName", "RowId");
            columns.AddAttribute(42, "Caption", "Übersetzung");
            columns.AddAttribute(43, "Width", "140");
            columns.AddAttribute(44, "ExportEnabled", false);
            columns.AddAttribute(45, "TextAlignment", GridTextAlignment.Center);
            // Same RowId-to-int step as the Bild column, here for the translation button.
            columns.AddAttribute(46, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(trans_ctx => cell =>
            {
                int row_id = Convert.ToInt32(trans_ctx.Value);
                cell.OpenComponent<DxButton>(47);
                cell.AddAttribute(48, "Text", "Übersetzung");
                cell.AddAttribute(49, "RenderStyle", ButtonRenderStyle.Primary);
                cell.AddAttribute(50, "RenderStyleMode", ButtonRenderStyleMode.Outline);
                cell.AddAttribute(51, "IconCssClass", "btn-icon-translate filter-btnicon");
                cell.AddAttribute(52, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnTranslationClicked(row_id)));
                cell.CloseComponent();
            }));
            columns.AddAttribute(53, "FilterRowCellTemplate", (RenderFragment<GridDataColumnFilterRowCellTemplateContext>)(filtercontext => filter =>
            {
                filter.AddMarkupContent(54, "<p></p>");
            }));
            columns.CloseComponent();
        };


        /// <summary>
        /// Builds the edit form for the grid's edit model. Every editor writes straight into that
        /// model object, which the grid later passes to OnEditSubGruppeSaving as e.EditModel.
        /// </summary>
        private RenderFragment RenderEditForm(GridEditFormTemplateContext editFormContext) => form =>
        {
            OFArtikelSubgruppe gruppe = (OFArtikelSubgruppe)editFormContext.EditModel;
            // Must run before the Id box below reads NewMode, so the box is enabled only for a new
            // row.
            CheckMode(gruppe);

            form.OpenComponent<DxFormLayout>(0);
            form.AddAttribute(1, "ChildContent", (RenderFragment)(items =>
            {
                items.OpenComponent<DxFormLayoutItem>(2);
                items.AddAttribute(3, "Caption", "Artikelgruppe:");
                items.AddAttribute(4, "ColSpanMd", 4);
                items.AddAttribute(5, "ChildContent", (RenderFragment<object>)(artikel_ctx => editor =>
                {
                    // The group is picked from ArtikelgruppenDataSource; with AllowUserInput off,
                    // only Ids from that list can be stored in ArtikelKatId.
                    editor.OpenComponent<DxComboBox<OFArtikelgruppe, string>>(6);
                    editor.AddAttribute(7, "Data", _AppDataManager.ArtikelgruppenDataSource);
                    editor.AddAttribute(8, "AllowUserInput", false);
                    editor.AddAttribute(9, "ValueFieldName", "Id");
                    editor.AddAttribute(10, "TextFieldName", "Bezeichnung");
                    editor.AddAttribute(11, "Value", gruppe.ArtikelKatId);
                    editor.AddAttribute(12, "ValueChanged", EventCallback.Factory.Create<string>(this, value => { gruppe.ArtikelKatId = value; }));
                    // Supplies the expression that @bind-Value would normally generate, because
                    // Value and ValueChanged are set by hand here.
                    editor.AddAttribute(13, "ValueExpression", (Expression<Func<string>>)(() => gruppe.ArtikelKatId));
                    editor.CloseComponent();
                }));
                items.CloseComponent();

                // An empty item eight columns wide fills the rest of the row (4 + 8 = 12), so the
                // Id box starts on a new line.
                items.OpenComponent<DxFormLayoutItem>(14);
                items.AddAttribute(15, "ColSpanMd", 8);
                items.CloseComponent();

                items.OpenComponent<DxFormLayoutItem>(16);
                items.AddAttribute(17, "ColSpanMd", 4);
                items.AddAttribute(18, "Caption", "Id");
                items.AddAttribute(19, "ChildContent", (RenderFragment<object>)(context => editor =>
                {
                    editor.OpenComponent<DxTextBox>(20);
                    editor.AddAttribute(21, "tabindex", "3");
                    // The Id box is editable only in new mode; for a saved row the Id is shown but
                    // cannot be changed.
                    editor.AddAttribute(22, "Enabled", NewMode);
                    editor.AddAttribute(23, "Text", gruppe.Id);
                    editor.AddAttribute(24, "TextChanged", EventCallback.Factory.Create<string>(this, value => { gruppe.Id = value; }));
                    editor.AddAttribute(25, "TextExpression", (Expression<Func<string>>)(() => gruppe.Id));
                    editor.CloseComponent();
                }));
                items.CloseComponent();

                items.OpenComponent<DxFormLayoutItem>(26);
                items.AddAttribute(27, "Caption", "Status:");
                items.AddAttribute(28, "ColSpanMd", 4);
                items.AddAttribute(29, "ChildContent", (RenderFragment<object>)(artikel_ctx => editor =>
                {
                    // The edit form takes statuses from ArtikelStatiSource, while the filter row
                    // uses ArtikelStati.
                    editor.OpenComponent<DxComboBox<OFArtikelStatus, string>>(30);
                    editor.AddAttribute(31, "Data", _AppDataManager.ArtikelStatiSource);
                    editor.AddAttribute(32, "AllowUserInput", false);
                    editor.AddAttribute(33, "ValueFieldName", "Id");
                    editor.AddAttribute(34, "TextFieldName", "Bezeichnung");
                    editor.AddAttribute(35, "Value", gruppe.Status);
                    editor.AddAttribute(36, "ValueChanged", EventCallback.Factory.Create<string>(this, value => { gruppe.Status = value; }));
                    editor.AddAttribute(37, "ValueExpression", (Expression<Func<string>>)(() => gruppe.Status));
                    editor.CloseComponent();
                }));
                items.CloseComponent();

                items.OpenComponent<DxFormLayoutItem>(38);
                items.AddAttribute(39, "ColSpanMd", 12);
                items.AddAttribute(40, "Caption", "Bezeichnung");
                items.AddAttribute(41, "ChildContent", (RenderFragment<object>)(context => editor =>
                {
                    editor.OpenComponent<DxTextBox>(42);
                    editor.AddAttribute(43, "tabindex", "4");
                    editor.AddAttribute(44, "Enabled", true);
                    editor.AddAttribute(45, "Text", gruppe.Bezeichnung);
                    editor.AddAttribute(46, "TextChanged", EventCallback.Factory.Create<string>(this, value => { gruppe.Bezeichnung = value; }));
                    editor.AddAttribute(47, "TextExpression", (Expression<Func<string>>)(() => gruppe.Bezeichnung));
                    editor.CloseComponent();
                }));
                items.CloseComponent();

                items.OpenComponent<DxFormLayoutItem>(48);
                items.AddAttribute(49, "ColSpanMd", 12);
                items.AddAttribute(50, "Caption", "Beschrieb");
                items.AddAttribute(51, "ChildContent", (RenderFragment<object>)(context => editor =>
                {
                    // A three-row memo for the Beschrieb; ValidateData limits it to 300 characters
                    // when the row is saved.
                    editor.OpenComponent<DxMemo>(52);
                    editor.AddAttribute(53, "tabindex", "5");
                    editor.AddAttribute(54, "Enabled", true);
                    editor.AddAttribute(55, "Rows", 3);
                    editor.AddAttribute(56, "Text", gruppe.Beschrieb);
                    editor.AddAttribute(57, "TextChanged", EventCallback.Factory.Create<string>(this, value => { gruppe.Beschrieb = value; }));
                    editor.AddAttribute(58, "TextExpression", (Expression<Func<string>>)(() => gruppe.Beschrieb));
                    editor.CloseComponent();
                }));
                items.CloseComponent();
            }));
            form.CloseComponent();
        };
        #endregion Layout


    }

}
