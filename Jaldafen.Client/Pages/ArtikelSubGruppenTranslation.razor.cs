/*
 * Runs a Blazor page where an administrator lists, saves and deletes the translations of one
 * article subgroup through the injected service client. On initialization it sends
 * non-administrators to the landing page and takes the subgroup selected in the shared app data.
 * If no subgroup is selected, it returns to the group page; otherwise it loads that subgroup's
 * translations into TranslationList. The grid's save and delete handlers call the write or delete
 * service and reload the whole list on success. On failure they cancel the grid operation and show
 * the error. Every request carries the session token plus the subgroup's Id and ArtikelKatId.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using DevExpress.Blazor;
using Microsoft.JSInterop;
using Jaldafen.Client.Helper;
using Jaldafen.Client.Services;
using OfosProto;
using Grpc.Core;

namespace Jaldafen.Client.Pages
{
    public partial class ArtikelSubGruppenTranslation : Jaldafen.Client.Pages.JaldafenComponentBase
    {
        /// <summary>
        /// Set only by CheckMode: true when the checked translation has an empty language code,
        /// false otherwise.
        /// </summary>
        private bool NewMode { get; set; }
        /// <summary>
        /// The subgroup whose translations are shown; its Id and ArtikelKatId key every read, write
        /// and delete request.
        /// </summary>
        public OfosProto.OFArtikelSubgruppe ArtikelSubGruppe { get; set; } = new OFArtikelSubgruppe();
        public IGrid? Grid { get; set; } = new DxGrid();
        private List<OFArtikelSubGruppeTranslation> _TranslationList = new List<OfosProto.OFArtikelSubGruppeTranslation>();

        public ArtikelSubGruppenTranslation() : base("ArtikelSubGruppenTranslation") { }
        public List<OfosProto.OFArtikelSubGruppeTranslation> TranslationList
        {
            get { return _TranslationList; }
            set { _TranslationList = value; }
        }


        #region "Events"

        /// <summary>
        /// Declared async void, so the base cannot await it and the translation load completes
        /// after this method returns; ReadArtikelSubgruppenTranslations re-renders the page itself
        /// when it finishes.
        /// </summary>
        protected override async void OnJaldafenInitialized()
        {
            if(_AppDataManager.UserAdministrator==false)
            {
                _NavigationManager.NavigateTo("/LandingPage");
            }

            // The null-forgiving operator only suppresses the nullable warning; a missing
            // selection is still caught by the check below, which returns before any service call.
            ArtikelSubGruppe = _AppDataManager.SelectedArtikelSubGruppeTransl!;

            if(ArtikelSubGruppe==null)
            {
                _NavigationManager.NavigateTo("/ArtikelGruppen");
                return;
            }

            await ReadArtikelSubgruppenTranslations();
        }
        #endregion

        #region "Methods"

        /// <summary>
        /// On success the list is replaced by a new instance filled from the response. On an
        /// unsuccessful response or an exception, the previous list stays and the message is shown.
        /// The spinner is cleared in every case.
        /// </summary>
        private async Task ReadArtikelSubgruppenTranslations()
        {

            ReadArtikelSubGruppenTranslationRequest request = new ReadArtikelSubGruppenTranslationRequest()
            {
                Token = _AppDataManager.C7Token,
                ArtikelSubkatId= ArtikelSubGruppe.Id,
                ArtikelKatId= ArtikelSubGruppe.ArtikelKatId,
            };

            ReadArtikelSubGruppenTranslationResponse response = new ReadArtikelSubGruppenTranslationResponse();
            try
            {
                response = await _JaldafenServiceClient.ReadArtikelSubGruppenTranslationsAsync(request);
                if (response.Success)
                {
                    this.TranslationList = new List<OFArtikelSubGruppeTranslation>();
                    this.TranslationList.AddRange(response.Translations);
                }
                else
                {
                    this.ShowError(response.Message);
                }
            }
            catch (Exception ex)
            {
                this.ShowError(ex.Message);
            }
            finally
            {
                this.ShowSpinner = false;
            }

            // InvokeAsync runs StateHasChanged on the renderer's context, which is needed because
            // this method can be reached from the async void initializer.
            await InvokeAsync(StateHasChanged);
        }


        void OnFormatRow(GridCustomizeElementEventArgs e)
        {
        }

        /// <summary>
        /// Treats a translation with an empty SprachCode as new: a row with "" sets NewMode to
        /// true, while a row with any code, such as "it", sets it to false.
        /// </summary>
        public void CheckMode(OFArtikelSubGruppeTranslation test)
        {
            if (test.SprachCode== string.Empty)
            {
                NewMode = true;
                return;
            }

            NewMode = false;
        }

        /// <summary>
        /// Cancels the edit for any model that is not a translation. After a successful save it
        /// reloads from the server so the grid shows the stored data. After a failed save it sets
        /// e.Cancel, leaving the grid's edit unapplied.
        /// </summary>
        private async Task OnEditArtikelSubGruppenTranslationSaving(GridEditModelSavingEventArgs e)
        {
            if (!(e.EditModel is OFArtikelSubGruppeTranslation))
            {
                e.Cancel = true;
                return;
            }

            ShowLoadingPanel = true;
            OFArtikelSubGruppeTranslation trans = (OFArtikelSubGruppeTranslation)e.EditModel;
            if (await SaveArtikelSubGruppeTranslation(trans, e.IsNew))
            {
                await ReadArtikelSubgruppenTranslations();
            }
            else
            {
                ShowLoadingPanel = false;
                e.Cancel = true;
                await InvokeAsync(StateHasChanged);
            }

            // Reached on both branches, so the loading panel is also cleared after a successful
            // reload.
            ShowLoadingPanel = false;
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Returns true unless the service reports failure or the call throws, and shows the error
        /// message in both failure cases. The request names the translation by its SprachCode plus
        /// the subgroup ids and sends the whole edited item.
        /// </summary>
        private async Task<bool> SaveArtikelSubGruppeTranslation(OFArtikelSubGruppeTranslation trans,bool isNew)
        {
            bool ritorno = true;

            WriteArtikelSubGruppeTranslationRequest request = new WriteArtikelSubGruppeTranslationRequest()
            {
                Token = _AppDataManager.C7Token,
                SprachCode=trans.SprachCode,
                ArtikelKatId=ArtikelSubGruppe.ArtikelKatId,
                ArtikelSubkatId=ArtikelSubGruppe.Id,
                Translation=trans
            };

            WriteArtikelSubGruppeTranslationResponse response = new WriteArtikelSubGruppeTranslationResponse();
            try
            {
                response = await _JaldafenServiceClient.WriteArtikelSubGruppeTranslationAsync(request);
                if (!response.Success)
                {
                    this.ShowError(response.Message);
                    ritorno = false;
                }
            }
            catch (Exception ex)
            {
                ritorno = false;
                this.ShowError(ex.Message);
            }
            finally
            {
                this.ShowSpinner = false;
            }


            return ritorno;
        }

        /// <summary>
        /// Follows the same steps as the save handler: rejects non-translation items, reloads the
        /// list after a successful delete, and cancels the grid deletion on failure.
        /// </summary>
        private async Task OnArtikelSubGruppenTranslationDeleting(GridDataItemDeletingEventArgs e)
        {
            if (!(e.DataItem is OFArtikelSubGruppeTranslation))
            {
                e.Cancel = true;
                return;
            }

            ShowLoadingPanel = true;
            OFArtikelSubGruppeTranslation trans = (OFArtikelSubGruppeTranslation)e.DataItem;
            if (await DeleteArtikelSubGruppenTranslation(trans))
            {
                await ReadArtikelSubgruppenTranslations();
            }
            else
            {
                ShowLoadingPanel = false;
                e.Cancel = true;
                await InvokeAsync(StateHasChanged);
            }

            ShowLoadingPanel = false;
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// The server-side record is identified only by the subgroup's category and subcategory ids
        /// and the translation's language code. The result follows the same true/false rule as the
        /// save call.
        /// </summary>
        private async Task<bool> DeleteArtikelSubGruppenTranslation(OFArtikelSubGruppeTranslation trans)
        {
            bool ritorno = true;

            DeleteArtikelSubGruppeTranslationRequest request = new DeleteArtikelSubGruppeTranslationRequest()
            {
                Token = _AppDataManager.C7Token,
                ArtikelKatId = ArtikelSubGruppe.ArtikelKatId,
                ArtikelSubkatId = ArtikelSubGruppe.Id,
                SprachCode=trans.SprachCode
            };

            DeleteArtikelSubGruppeTranslatioResponse response = new DeleteArtikelSubGruppeTranslatioResponse();
            try
            {
                response = await _JaldafenServiceClient.DeleteArtikelSubGruppeTranslationAsync(request);
                if (!response.Success)
                {
                    ritorno = false;
                    this.ShowError(response.Message);
                }
            }
            catch (Exception ex)
            {
                this.ShowError(ex.Message);
                ritorno = false;
            }
            finally
            {
                this.ShowSpinner = false;
            }

            return ritorno;
        }
        #endregion
    }

 }
