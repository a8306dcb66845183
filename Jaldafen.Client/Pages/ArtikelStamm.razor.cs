/*
 * Administrators use this page to maintain article master data in a DevExpress grid, backed by
 * gRPC calls that carry the user's token. On initialization, non-administrators are redirected;
 * everyone else gets the full article list, converted from proto items into GUI items. Saving and
 * deleting from the grid first validate and then call the service. On success the whole list is
 * reloaded from the server; on failure the grid event is cancelled. Row buttons look up an article
 * by Id and then either hand it to another page through _AppDataManager or open an upload dialog
 * on this page.
 */
using DevExpress.XtraReports.UI;
using Grpc.Core;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using OfosProto;
using Jaldafen.Client.Pages.Components;

using Tewr.Blazor.FileReader;

using Jaldafen.Shared.BOS;
using DevExpress.Blazor;

namespace Jaldafen.Client.Pages
{
    [Route("/ArtikelStamm")]
    public partial class ArtikelStamm : JaldafenComponentBase
    {
        
        /// <summary>
        /// The save handler reads and restores the grid's scroll position through this instance.
        /// </summary>
        public DevExpress.Blazor.IGrid Grid { get; set; } = new DevExpress.Blazor.DxGrid();
        /// <summary>
        /// Set by CheckMode; true while the row in the edit form is one that has not been saved
        /// yet.
        /// </summary>
        private bool NewMode { get; set; }
        /// <summary>The edit model of the article being created; it stays new while its Id is typed.</summary>
        private OFArtikelStammItemGUI? NewArtikel;

        /// <summary>
        /// ReadArtikelStammdaten replaces the backing list with a new instance on each successful
        /// reload instead of clearing it.
        /// </summary>
        public List<OFArtikelStammItemGUI> ArtikelList { get => _ArtikelList; set => _ArtikelList = value; }
        /// <summary>
        /// Set by OnBildClicked and OnFactsheetClicked just before their upload dialogs become
        /// visible.
        /// </summary>
        public OFArtikelStammItemGUI SelectedArtikel { get; set; }
        public FileUploadComp? ArtikelBildDialog;
        /// <summary>
        /// Set by OnBildClicked and cleared by OnBildSaved.
        /// </summary>
        public bool ArtikelBildDlgVisible { get; set; }
        public FileUploadComp? FactSheetDialog;
        /// <summary>
        /// Set by OnFactsheetClicked and cleared by OnFactsheetSaved.
        /// </summary>
        public bool FactSheetDlgVisible { get; set; }
        private List<OFArtikelStammItemGUI> _ArtikelList = new List<OFArtikelStammItemGUI>() { };
        public ArtikelStamm() : base("ArtikelStamm")
        {
        }

        protected override async void OnJaldafenInitialized()
        {
            // Nur Admnistratoren haben Zugriff auf die Seite
            if (!_AppDataManager.UserAdministrator)
            {
                // The return that follows keeps the article data from being requested for users
                // who are not administrators.
                _NavigationManager.NavigateTo("/LandingPage", false, false);
                return;
            }

            // The spinner replaces the whole layout until ReadArtikelStammdaten resets the flag in
            // its finally block.
            ShowSpinner = true;
            await ReadArtikelStammdaten();
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Requests every article in the selected language and rebuilds the list only if the
        /// response reports success. On failure or exception the previous list stays in place and
        /// the message is shown.
        /// </summary>
        private async System.Threading.Tasks.Task ReadArtikelStammdaten()
        {
            
            // The language code decides which language the article texts come back in.
            OfosProto.ReadArtikelStammRequest request = new OfosProto.ReadArtikelStammRequest()
            {
                Token = _AppDataManager.C7Token,
                SprachCode = _AppDataManager.SelectedSprache.Id
            };
            OfosProto.ReadArtikelStammResponse response = new OfosProto.ReadArtikelStammResponse();
            try
            {
                response = await _JaldafenServiceClient.ReadArtikelStammAsync(request);
                if (response.Success)
                {
                    // A successful response with no articles leaves the grid empty rather than
                    // keeping the old rows.
                    _ArtikelList = new List<OFArtikelStammItemGUI>();
                    // One converter instance serves every item, and each proto item gets its own
                    // ConvertToGUI call.
                    OFArtikelStammItemGUI converter = new OFArtikelStammItemGUI();
                    foreach (OfosProto.OFArtikelStammItem artikel in response.Artikel)
                    {
                        _ArtikelList.Add(converter.ConvertToGUI(artikel));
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
            // Re-renders after the list and the spinner flag have changed, whichever branch ran.
            await InvokeAsync(StateHasChanged);
        }
        /// <summary>
        /// An empty ArtikelId marks a row that has not been saved yet; it stays new after its Id is
        /// typed. The edit form enables the masked Id input only in that case, because ArtikelId is
        /// the grid's key field.
        /// </summary>
        public void CheckMode(OFArtikelStammItemGUI test)
        {
            // Example: a new row starts with ArtikelId "", so it becomes NewArtikel and NewMode
            // turns true. After the user types an Id the text is no longer empty, but the
            // reference check keeps NewMode true. Any other row that already has an Id sets
            // NewMode to false.
            if (test.ArtikelId == string.Empty || ReferenceEquals(test, NewArtikel))
            {
                NewArtikel = test;
                NewMode = true;
            }
            else
            {
                NewMode = false;
            }

        }
        void OnFormatRow(GridCustomizeElementEventArgs e)
        {
            switch (e.ElementType)
            {
                case GridElementType.HeaderCell:
                    {
                        break;
                    }
            }
        }
        void OnFormatColumn(GridCustomizeCellDisplayTextEventArgs e)
        {
        }

        /// <summary>
        /// Runs when the grid saves an edit form. Setting e.Cancel keeps the editor open so the
        /// user can correct the input or retry.
        /// </summary>
        private async Task OnEditArtikelSaving(GridEditModelSavingEventArgs e)
        {
            // Only article edit models are handled; any other model type cancels the save.
            if (! (e.EditModel is OFArtikelStammItemGUI))
            {
                e.Cancel = true;
                return;
            }
            OFArtikelStammItemGUI artikel = (OFArtikelStammItemGUI)e.EditModel;
            string errText = string.Empty; ;
            // All validation messages are gathered into one error text, and the save is cancelled
            // without calling the service.
            if (!ValidateData(artikel, out errText))
            {
                e.Cancel = true;
                ShowError(errText);
            }
            else
            {
                ShowLoadingPanel = true;
                // The first visible row index is taken before the reload, so MakeRowVisible can
                // scroll back to the same place after the list is replaced.
                int pos = Grid.GetStartRowVisibleIndex();
                if( !await SaveArtikel(artikel, e.IsNew) )
                {
                    e.Cancel = true;
                }
                else
                {
                    // The full list is fetched again instead of patching the edited row locally,
                    // so the grid shows what the server stored.
                    await ReadArtikelStammdaten();
                    Grid.MakeRowVisible(pos);
                }
                ShowLoadingPanel = false;
            }
            await InvokeAsync(StateHasChanged);
        }
        /// <summary>
        /// Checks every rule instead of stopping at the first failure, adding one message and a
        /// line break per broken rule. Example: a 12-character Id together with a 101-character
        /// Bezeichnung returns false with two messages.
        /// </summary>
        private bool ValidateData(OFArtikelStammItemGUI artikel, out string errmsg)
        {
            bool ritorno = true;
            errmsg = string.Empty;
            // The Id must be exactly 13 characters long, so an empty Id from a new row fails here.
            if (artikel.ArtikelId.Length != 13)
            {
                errmsg = errmsg + $"{"Id muss 2 Zeichen lang sein. (Bsp. >01 0001 00001<)"}{Environment.NewLine})";
                ritorno = false;
            }
            // A Bezeichnung may have up to 100 characters, the two texts below up to 50.
            if (artikel.Bezeichnung.Length > 100)
            {
                errmsg = errmsg + $"{"Bezeichnung darf maimal 100 Zeichen lang sein."}{Environment.NewLine})";
                ritorno = false;
            }
            if (artikel.VerpackungEinheit.Length > 50)
            {
                errmsg = errmsg + $"{"Verpackungseinheit darf maimal 50 Zeichen lang sein."}{Environment.NewLine})";
                ritorno = false;
            }
            if (artikel.Masseinheit.Length > 50)
            {
                errmsg = errmsg + $"{"Masseinheit darf maimal 50 Zeichen lang sein."}{Environment.NewLine})";
                ritorno = false;
            }
            return ritorno;
        }

        /// <summary>
        /// Converts the article to its proto form and sends it with the token and language code.
        /// Returns false after showing the message when the service reports failure or the call
        /// throws.
        /// </summary>
        private async Task<bool> SaveArtikel(OFArtikelStammItemGUI artikel, bool isNew)
        {
            bool ritorno = true;
            // ConvertToProto is called on the item and also receives the item itself as its
            // argument.
            OFArtikelStammItem proto = artikel.ConvertToProto(artikel);

            OfosProto.WriteArtikelStammRequest request = new OfosProto.WriteArtikelStammRequest()
            {
                Token = _AppDataManager.C7Token,
                Artikel = proto,
                SprachCode = _AppDataManager.SelectedSprache.Id
            };
            WriteArtikelStammResponse response = new OfosProto.WriteArtikelStammResponse();
            try
            {
                response = await _JaldafenServiceClient.WriteArtikelStammAsync(request);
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
        /// Runs when a grid row is deleted. A failed delete cancels the event, so the row stays in
        /// the grid.
        /// </summary>
        private async Task OnArtikelDeleting(GridDataItemDeletingEventArgs e)
        {
            if (!(e.DataItem is OFArtikelStammItemGUI))
            {
                e.Cancel = true;
                return;
            }
            ShowLoadingPanel = true;
            OFArtikelStammItemGUI artikel = (OFArtikelStammItemGUI)e.DataItem;
            // The list is reloaded only after a confirmed delete; a failed call leaves the current
            // rows untouched.
            if (!await DeleteArtikel(artikel))
            {
                e.Cancel = true;
            }
            else
            {
                await ReadArtikelStammdaten();
            }
            ShowLoadingPanel = false;
            await InvokeAsync(StateHasChanged);
        }
        /// <summary>
        /// The delete request carries only the token and the Id, with no language code.
        /// </summary>
        private async Task<bool> DeleteArtikel(OFArtikelStammItemGUI artikel)
        {
            bool ritorno = true;
            OfosProto.DeleteArtikelStammRequest request = new OfosProto.DeleteArtikelStammRequest()
            {
                Token = _AppDataManager.C7Token,
                ArtikelId = artikel.ArtikelId
            };
            OfosProto.DeleteArtikelStammResponse response = new OfosProto.DeleteArtikelStammResponse();
            try
            {
                response = await _JaldafenServiceClient.DeleteArtikelStammAsync(request);
                if( !response.Success)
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
        /// Empty Ids are ignored. The first article with a matching Id is stored in
        /// _AppDataManager.SelectedArtikel before navigating, and nothing happens if no article
        /// matches.
        /// </summary>
        private void OnTranslationClicked(string artikel_id)
        {
            if(String.IsNullOrEmpty(artikel_id))
            {
                return;
            }
            OFArtikelStammItemGUI? _artikel = ArtikelList.FirstOrDefault(x => x.ArtikelId == artikel_id);
            if( _artikel != null )
            {
                _AppDataManager.SelectedArtikel = _artikel;
                _NavigationManager.NavigateTo("/ArtikelTranslation", false, false);
            }
        }
        /// <summary>
        /// Works like the translation handler but navigates to the price page.
        /// </summary>
        private void OnPreisClicked(string artikel_id)
        {
            if (String.IsNullOrEmpty(artikel_id))
            {
                return;
            }
            OFArtikelStammItemGUI? _artikel = ArtikelList.FirstOrDefault(x => x.ArtikelId == artikel_id);
            if (_artikel != null)
            {
                _AppDataManager.SelectedArtikel = _artikel;
                _NavigationManager.NavigateTo("/ArtikelPreis", false, false);
            }
        }
        /// <summary>
        /// Unlike translation and price, the image upload stays on this page: the article goes into
        /// the page's own SelectedArtikel and the dialog is shown.
        /// </summary>
        private void OnBildClicked(string artikel_id)
        {
            if (String.IsNullOrEmpty(artikel_id))
            {
                return;
            }
            OFArtikelStammItemGUI? _artikel = ArtikelList.FirstOrDefault(x => x.ArtikelId == artikel_id);
            if (_artikel == null)
            {
                return;
            }
            SelectedArtikel = _artikel;
            ArtikelBildDlgVisible = true;
        }
        /// <summary>
        /// Hides the dialog and reloads the whole list whatever the result value is.
        /// </summary>
        public async void OnBildSaved(bool result)
        {
            ArtikelBildDlgVisible = false;
            await ReadArtikelStammdaten();
        }
        private void OnFactsheetClicked(string artikel_id)
        {
            if (String.IsNullOrEmpty(artikel_id))
            {
                return;
            }
            OFArtikelStammItemGUI? _artikel = ArtikelList.FirstOrDefault(x => x.ArtikelId == artikel_id);
            if (_artikel == null)
            {
                return;
            }
            SelectedArtikel = _artikel;
            FactSheetDlgVisible = true;
        }
        /// <summary>
        /// Hides the dialog only; the result value is ignored and no reload follows.
        /// </summary>
        public void OnFactsheetSaved(bool result)
        {
            FactSheetDlgVisible = false;
        }
    }
}
