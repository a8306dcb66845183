/*
 * Blazor page that lets administrators view, edit and delete the translations of the article
 * previously selected and held in the app data manager. On initialization, non-administrators are
 * sent to the landing page, a missing article sends the user to the article list, and otherwise
 * the article's translations are copied into the list the grid shows. Grid save and delete events
 * are checked, then passed to methods that send gRPC requests carrying the user's token, the
 * article id and the language code. On success the page navigates to the article list; on failure
 * the grid event is cancelled and the service or exception message goes to ShowError.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Grpc.Core;
using Microsoft.AspNetCore.Components;
using DevExpress.Blazor;
using Jaldafen.Shared.BOS;
using OfosProto;
using System.Collections.Generic;
using Jaldafen.Client.Helper;

namespace Jaldafen.Client.Pages
{
    [Route("/ArtikelTranslation")]
    public partial class ArtikelTranslation : JaldafenComponentBase
    {
        /// <summary>
        /// Set by CheckMode: true only when the row's language code is the empty string.
        /// </summary>
        private bool NewMode { get; set; }

        public OFArtikelStammItemGUI Artikel { get; set; } = new OFArtikelStammItemGUI() { };
        public IGrid Grid { get; set; } = new DxGrid();

        /// <summary>
        /// Starts empty; initialization appends to this list rather than replacing it.
        /// </summary>
        private List<OFArtikelTranslation> _TranslationList = new List<OFArtikelTranslation> { };
        public List<OFArtikelTranslation> TranslationList
        {
            get { return _TranslationList; }
            set { _TranslationList = value; }
        }

        public ArtikelTranslation() : base("ArtikelTranslation") { }

        protected async override void OnJaldafenInitialized()
        {
            // Non-administrators leave before the selected article is read, and the return skips
            // all later steps.
            if (!_AppDataManager.UserAdministrator)
            {
                _NavigationManager.NavigateTo("/LandingPage");
                return;
            }

            Artikel = _AppDataManager.SelectedArtikel;

            // There is no return here, so the method continues; the null check below then skips
            // filling the list.
            if (Artikel == null)
            {
                _NavigationManager.NavigateTo("/ArtikelStamm");
            }

            if (Artikel != null)
            {
                TranslationList.AddRange(Artikel.ArtikelTranslations.ToList());
            }

            // InvokeAsync runs StateHasChanged on the renderer's dispatcher so the hidden spinner
            // is rendered.
            ShowSpinner = false;
            await InvokeAsync(StateHasChanged);
            return;
        }

        private void OnFormatRow(GridCustomizeElementEventArgs e) { }

        public void CheckMode(OFArtikelTranslation test)
        {
            // Example: "" gives NewMode true and "DE" gives false; a null code is not equal to
            // string.Empty, so it also gives false.
            if (test.SprachCode == string.Empty)
            {
                NewMode = true;
            }
            else
            {
                NewMode = false;
            }
        }

        private async Task OnEditArtikelTranslationSaving(GridEditModelSavingEventArgs e)
        {
            // Setting Cancel stops the grid from committing an edit whose model is not a
            // translation.
            if (e.EditModel is not OFArtikelTranslation)
            {
                e.Cancel = true;
                return;
            }

            ShowLoadingPanel = true;

            OFArtikelTranslation trans = (OFArtikelTranslation)e.EditModel;

            // On failure the edit is cancelled and the loading panel hidden, so the user sees the
            // error on this page.
            if (await SaveArtikelTranslation(trans, e.IsNew))
            {
                _NavigationManager.NavigateTo("/ArtikelStamm", false, false);
            }
            else
            {
                e.Cancel = true;
                ShowLoadingPanel = false;
                await InvokeAsync(StateHasChanged);
            }
        }

        private async Task<bool> SaveArtikelTranslation(OFArtikelTranslation trans, bool isNew)
        {
            // Stays true unless the service reports failure or the call throws.
            bool ritorno = true;
            // The request carries the whole translation plus its article id and language code;
            // isNew is not part of it.
            WriteArtikeTranslationRequest wr = new WriteArtikeTranslationRequest()
            {
                Token = _AppDataManager.C7Token,
                ArtikelId = Artikel.ArtikelId,
                SprachCode = trans.SprachCode,
                ArtikelTranslation = trans
            };

            WriteArtikeTranslationResponse artikeTranslationResult = new WriteArtikeTranslationResponse();

            try
            {
                artikeTranslationResult = await _JaldafenServiceClient.WriteArtikeTranslationAsync(wr);
                if (!artikeTranslationResult.Success)
                {
                    ritorno = false;
                    ShowError(artikeTranslationResult.Message);
                }
            }
            catch (System.Exception ex)
            {
                ritorno = false;
                ShowError(ex.Message);
            }
            finally
            {
                // Only the spinner is reset here; the caller hides the loading panel when saving
                // fails.
                ShowSpinner = false;
            }


            return ritorno;
        }

        private async Task OnArtikelTranslationDeleting(GridDataItemDeletingEventArgs e)
        {
            // A data item that is not a translation cancels the delete before any request is sent.
            if (e.DataItem is not OFArtikelTranslation)
            {
                e.Cancel = true;
                return;
            }

            ShowLoadingPanel = true;
            OFArtikelTranslation trans = (OFArtikelTranslation)e.DataItem;

            if (await DeleteArtikelTranslation(trans))
            {
                _NavigationManager.NavigateTo("/ArtikelStamm", false, false);
            }
            else
            {
                e.Cancel = true;
                ShowLoadingPanel = false;
                await InvokeAsync(StateHasChanged);
            }
        }

        private async Task<bool> DeleteArtikelTranslation(OFArtikelTranslation trans)
        {
            bool ritorno = true;

            // The translation to delete is identified only by the article id and its language
            // code.
            DeleteArtikelTranslationRequest request = new DeleteArtikelTranslationRequest()
            {
                Token = _AppDataManager.C7Token,
                ArtikelId = Artikel.ArtikelId,
                SprachCode = trans.SprachCode
            };

            DeleteArtikelTranslatioResponse deleteArtikeTranslationResult = new DeleteArtikelTranslatioResponse();

            try
            {
                deleteArtikeTranslationResult = await _JaldafenServiceClient.DeleteArtikeTranslationAsync(request);
                if (!deleteArtikeTranslationResult.Success)
                {
                    ritorno = false;
                    ShowError(deleteArtikeTranslationResult.Message);
                }
            }
            catch (System.Exception ex)
            {
                ritorno = false;
                ShowError(ex.Message);
            }
            finally
            {
                // Unlike the save path, the loading panel is hidden here whether the delete
                // succeeds, fails or throws.
                ShowLoadingPanel = false;
            }

            return ritorno;
        }
    }
}
