/*
 * Manages the article groups of the selected language for administrators: on initialization it
 * reads them through the gRPC service client into GruppenList, which the grid displays. Saving a
 * new or edited row first runs ValidateData, then SaveGruppe sends the whole group with the token
 * and language code; deleting goes through DeleteGruppe the same way. After either call succeeds,
 * the list is read again and the fresh list instance is handed to _AppDataManager.Artikelgruppen,
 * so other pages see the same data; on failure the grid event is cancelled and the message is
 * shown. Clicking a row's picture or translation button looks the group up by Id, then opens the
 * picture dialog or navigates to the translation page with the group stored in _AppDataManager.
 */
#nullable enable

using DevExpress.Blazor;
using Google.Protobuf.WellKnownTypes;
using Grpc.Net.Client;
using Jaldafen.Client.Helper;
using Jaldafen.Client.Pages.Components;
using OfosProto;
using System.Linq.Expressions;

namespace Jaldafen.Client.Pages
{
    public partial class ArtikelGruppen : JaldafenComponentBase
    {
        /// <summary>
        /// Assigned from outside this class; null! only suppresses the nullable warning, so it must
        /// not be read before it is set.
        /// </summary>
        public BildUploadComp ArtikelBildDialog = null!;

        public ArtikelGruppen() : base("ArtikelGruppen") { }

        /// <summary>
        /// Set only by CheckMode, which runs on each render of the edit form, so it reflects the
        /// row currently being edited.
        /// </summary>
        private bool NewMode { get; set; } = false;
        /// <summary>The edit model of the group being created; it stays new while its Id is typed.</summary>
        private OFArtikelgruppe? NewGruppe;

        /// <summary>
        /// Replaced wholesale by ReadArtikelgruppen; after a save or delete this same instance is
        /// passed on to _AppDataManager.
        /// </summary>
        private List<OFArtikelgruppe> _GruppenList = new List<OFArtikelgruppe>();
        public List<OFArtikelgruppe> GruppenList
        {
            get { return _GruppenList; }
            set { _GruppenList = value; }
        }

        /// <summary>
        /// Set by OnBildClicked just before the picture dialog is shown; null! means it must not be
        /// read before a picture button was clicked.
        /// </summary>
        public OFArtikelgruppe SelectedGruppe { get; set; } = null!;
        public bool BildDlgVisible { get; set; } = false;
        public IGrid? Grid { get; set; } = new DxGrid();

        /// <summary>
        /// Non-administrators are redirected and nothing is read.
        /// </summary>
        protected override async void OnJaldafenInitialized()
        {
            if (!_AppDataManager.UserAdministrator)
            {
                _NavigationManager.NavigateTo("/LandingPage");
                return;
            }
            // The spinner stays on until the finally block in ReadArtikelgruppen turns it off,
            // whether the read succeeds, fails or throws.
            ShowSpinner = true;
            await ReadArtikelgruppen();
        }

        /// <summary>
        /// Asks the service for all groups in the selected language, authenticated by C7Token; a
        /// failed reply or an exception only shows the message and leaves the previous list in
        /// place.
        /// </summary>
        private async Task ReadArtikelgruppen()
        {
            ReadArtikelGruppenRequest request = new ReadArtikelGruppenRequest()
            {
                Token = _AppDataManager.C7Token,
                SprachCode = _AppDataManager.SelectedSprache.Id,
            };

            ReadArtikelGruppenResponse reply = new ReadArtikelGruppenResponse();

            try
            {

                reply = await _JaldafenServiceClient.ReadArtikelGruppenAsync(request);

                if (reply.Success)
                {
                    // A new list instance replaces the old one instead of clearing it, so any
                    // holder of the previous list keeps the old contents.
                    _GruppenList = new List<OFArtikelgruppe>();
                    _GruppenList.AddRange(reply.ArtikelGruppen);

                }
                else
                {
                    ShowError(reply.Message);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            finally
            {
                this.ShowSpinner = false;
            }

            // InvokeAsync runs the re-render on the component's dispatcher, since this point is
            // reached after awaits and is also called from the initializer.
            await InvokeAsync(StateHasChanged);
        }

        private void OnFormatRow(GridCustomizeElementEventArgs e)
        {
        }

        /// <summary>
        /// Decides whether the edit form is creating or editing: a group with no Id yet is new, and
        /// stays new after its Id is typed, so the Id textbox is enabled only then; the razor edit
        /// template calls this on every render of the form.
        /// </summary>
        public void CheckMode(OFArtikelgruppe test)
        {
            // Example: a fresh row has an empty Id, so it becomes NewGruppe; once the user types
            // 03, IsNullOrEmpty is false but ReferenceEquals still matches NewGruppe, so NewMode
            // stays true. An existing row with Id 05 matches neither and turns NewMode off.
            if (String.IsNullOrEmpty(test.Id) || ReferenceEquals(test, NewGruppe))
            {
                NewGruppe = test;
                NewMode = true;
            }
            else
            {
                NewMode = false;
            }
        }


        /// <summary>
        /// Cancels for any edit model that is not an article group; otherwise it validates, saves
        /// and on success reloads, so the grid shows the server's data rather than the local edit.
        /// </summary>
        private async Task OnEditGruppeSaving(DevExpress.Blazor.GridEditModelSavingEventArgs e)
        {
            if (e.EditModel is not OFArtikelgruppe)
            {
                e.Cancel = true;
                return;
            }
            OFArtikelgruppe gruppe = (OFArtikelgruppe)e.EditModel;

            string errmsg = string.Empty;

            // Validation errors cancel the save before any service call, so rejected input is not
            // sent to the server.
            if (!ValidateData(gruppe, out errmsg))
            {
                e.Cancel = true;
                ShowError(errmsg);

                return;
            }
            ShowLoadingPanel = true;

            // SaveGruppe shows its own error messages, so here only its result decides between
            // reloading and cancelling.
            if (await SaveGruppe(gruppe, e.IsNew))
            {

                await ReadArtikelgruppen();
                // The reloaded list instance is shared with _AppDataManager; a later reload
                // replaces _GruppenList but not this reference until it is assigned again.
                _AppDataManager.Artikelgruppen = _GruppenList;
            }
            else
            {
                ShowLoadingPanel = false;
                // Prevent the record from being saved
                e.Cancel = true;
                return;
            }
            ShowLoadingPanel = false;
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Collects every failed rule into errmsg, one per line, instead of stopping at the first,
        /// and returns false if any rule failed. Example: Id "3" with a Bezeichnung of 120
        /// characters yields two messages.
        /// </summary>
        private bool ValidateData(OFArtikelgruppe gruppe, out string errmsg)
        {
            bool ritorno = true;

            errmsg = string.Empty;

            // Protobuf string fields are not null, so Length is read directly; an empty Id fails
            // this check like any length other than two.
            if (gruppe.Id.Length != 2)
            {
                errmsg = errmsg + string.Format("{0}{1})", "Id muss 2 Zeichen lang sein. (Bsp. >03<)", Environment.NewLine);
                ritorno = false;
            }

            // A Bezeichnung may have up to 100 characters, a Beschrieb up to 300.
            if (gruppe.Bezeichnung.Length > 100)
            {
                errmsg = errmsg + string.Format("{0}{1})", "Bezeichnung darf maimal 100 Zeichen lang sein.", Environment.NewLine);
                ritorno = false;
            }

            if (gruppe.Beschrieb.Length > 300)
            {
                errmsg = errmsg + string.Format("{0}{1})", "Beschrieb darf maimal 300 Zeichen lang sein.", Environment.NewLine);
                ritorno = false;
            }


            return ritorno;
        }

        /// <summary>
        /// Sends the group with token and language code; returns false when the reply is
        /// unsuccessful or the call throws, showing the message in both cases.
        /// </summary>
        private async Task<bool> SaveGruppe(OFArtikelgruppe gruppe, bool isNew)
        {
            bool ritorno = true;

            WriteArtikelGruppenRequest request = new WriteArtikelGruppenRequest()
            {
                Token = _AppDataManager.C7Token,
                Gruppe = gruppe,
                SprachCode = _AppDataManager.SelectedSprache.Id,
            };

            WriteArtikelGruppenResponse reply = new WriteArtikelGruppenResponse();

            try
            {

            

                    reply = await _JaldafenServiceClient.WriteArtikelGruppenAsync(request);

                    if (!reply.Success)
                    {
                        ritorno= false;
                        ShowError(reply.Message);
                    }


             
            }
            catch (Exception ex)
            {
                ritorno = false;
                ShowError(ex.Message);
            }
            finally
            {
                this.ShowSpinner = false;
            }

            return ritorno;
        }

        /// <summary>
        /// The grid waits for the delete to finish, so e.Cancel set after the await still keeps the
        /// row.
        /// </summary>
        public async Task OnGruppeDeleting(GridDataItemDeletingEventArgs e)
        {
            // Any other item type is refused without contacting the service.
            if (e.DataItem is not OFArtikelgruppe)
            {
                e.Cancel = true;
                return;
            }
            ShowLoadingPanel = true;
            OFArtikelgruppe gruppe = (OFArtikelgruppe)e.DataItem;

            if (await DeleteGruppe(gruppe))
            {

                // As after a save, the list is read again from the server and the new instance is
                // handed to _AppDataManager.
                await ReadArtikelgruppen();
                _AppDataManager.Artikelgruppen = _GruppenList;

            }
            else
            {
                ShowLoadingPanel = false;
                // Prevent the record from being deleted
                e.Cancel = true;
                return;
            }
            ShowLoadingPanel = false;

            await InvokeAsync(StateHasChanged);

        }

        /// <summary>
        /// Unlike SaveGruppe, the request carries no language code; returns false on an
        /// unsuccessful reply or an exception, after showing the message.
        /// </summary>
        private async Task<bool> DeleteGruppe(OFArtikelgruppe gruppe)
        {
            bool ritorno = true;

            DeleteArtikelGruppeRequest request = new DeleteArtikelGruppeRequest()
            {
                Token = _AppDataManager.C7Token,
                Gruppe = gruppe
            };

            DeleteArtikelGruppeResponse reply = new DeleteArtikelGruppeResponse();

            try
            {

          

                    reply = await _JaldafenServiceClient.DeleteArtikelGruppeAsync(request);

                    if (!reply.Success)
                    {
                        ritorno = false;
                        ShowError(reply.Message);
                    }

            }
            catch (Exception ex)
            {
                ritorno = false;
                ShowError(ex.Message);
            }
            finally
            {
                this.ShowSpinner = false;
            }

            return ritorno;
        }

        /// <summary>
        /// The group is looked up by Id in the current list; an empty Id, or one no longer in the
        /// list, leaves the dialog closed.
        /// </summary>
        void OnBildClicked(string gruppe_id)
        {
            if (string.IsNullOrEmpty(gruppe_id)) return;
            OFArtikelgruppe? gruppe = GruppenList.FirstOrDefault(x => x.Id == gruppe_id);
            if (gruppe is null) return;
            SelectedGruppe = gruppe;
            BildDlgVisible = true;
        }

        /// <summary>
        /// The dialog is closed whatever result it reports; the list is not read again here.
        /// </summary>
        public void OnBildSaved(bool result)
        {
            BildDlgVisible = false;
        }

        /// <summary>
        /// The chosen group reaches the translation page through _AppDataManager rather than the
        /// URL; nothing happens if the Id is empty or not found.
        /// </summary>
        private void OnTranslationClicked(string gruppe_id)
        {
            if (string.IsNullOrEmpty(gruppe_id)) return;
            OFArtikelgruppe? gruppe = GruppenList.FirstOrDefault(x => x.Id == gruppe_id);
            if (gruppe is not null)
            {
                _AppDataManager.SelectedArtikelGruppeTransl = gruppe;
                _NavigationManager.NavigateTo("/ArtikelGruppenTranslation");
            }
        }
    }
}
