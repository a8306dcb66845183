/*
 * Lets an administrator view, add, edit and delete the prices of the article held in
 * _AppDataManager.SelectedArtikel through a DevExpress grid. Initialization copies that article's
 * prices into _PreisList, which backs PreisList. Saving and deleting convert the grid row to its
 * proto form and send it through _JaldafenServiceClient with the user's token and the article id.
 * After a successful call, RefreshPreise replaces _PreisList with the server's current prices.
 * NewMode is set by CheckMode, and only the last value it stored decides whether a save is checked
 * against earlier prices.
 */
using DevExpress.Blazor;
using Grpc.Core;
using Microsoft.AspNetCore.Components;
using Jaldafen.Client.Helper;
using Jaldafen.Shared;
using Jaldafen.Shared.BOS;
using OfosProto;

namespace Jaldafen.Client.Pages
{
    [Route("/ArtikelPreis")]
    public partial class ArtikelPreis : JaldafenComponentBase
    {
        /// <summary>
        /// True when the row last passed to CheckMode has RowId 0. The save handler only blocks
        /// backdated prices while this is true.
        /// </summary>
        private bool NewMode { get; set; }
        public Shared.BOS.OFArtikelStammItemGUI Artikel { get; set; } = new Shared.BOS.OFArtikelStammItemGUI();
        
        private List<OFArtikelPreisGUI> _PreisList = new List<OFArtikelPreisGUI>();
        public List<OFArtikelPreisGUI> PreisList { get { return _PreisList; } set { _PreisList = value; } }
        public DevExpress.Blazor.IGrid Grid { get; set; } = new DevExpress.Blazor.DxGrid();

        public ArtikelPreis() : base("ArtikelPreis")
        {

        }

        /// <summary>
        /// Users who are not administrators are sent to the landing page. When no article is
        /// selected, navigation to the article list starts, but the method still clears the spinner
        /// and re-renders.
        /// </summary>
        protected override async void OnJaldafenInitialized()
        {

            if (!_AppDataManager.UserAdministrator)
            {
                _NavigationManager.NavigateTo("/LandingPage", false);
                return;
            }

            Artikel = _AppDataManager.SelectedArtikel;

            if (Artikel == null)
            {
                _NavigationManager.NavigateTo("/ArtikelStamm", false);
            }

            if (Artikel != null)
            {
                // The article's prices are added to the list that already exists, so the grid
                // keeps its reference to PreisList.
                PreisList.AddRange(Artikel.ArtikelPreise.ToList());
            }

            ShowSpinner = false;
            await InvokeAsync(StateHasChanged);
        }

        void OnFormatRow(GridCustomizeElementEventArgs e)
        {
        }

        public void CheckMode(OFArtikelPreisGUI test)
        {

            // A row with RowId 0 is treated as not yet saved.
            if (test.RowId == 0)
            {
                NewMode = true;
            }
            else
            {
                NewMode = false;
            }
        }


        /// <summary>
        /// Returns the latest GueltigVon among the prices for the given customer group. If the
        /// group has no prices, it returns the fixed early default. For example, if a group's
        /// prices start on days D1 and D2 with D2 later, it returns D2.
        /// </summary>
        private DateTime GetLastPriceDate(string kundengruppe)
        {
            DateTime lastDate = new DateTime(1900, 01, 01);

            foreach (var preis in _PreisList)
            {
                if (preis.KdgrpId == kundengruppe && preis.GueltigVon > lastDate)
                {
                    lastDate = preis.GueltigVon;
                }
            }

            return lastDate;
        }

        /// <summary>
        /// Reloads all prices of the article from the service. On failure it shows the message and
        /// leaves _PreisList unchanged.
        /// </summary>
        private async Task RefreshPreise()
        {
            var request = new ReadArtikelPreisRequest();
            request.Token = _AppDataManager.C7Token;
            request.ArtikelId = Artikel.ArtikelId;

            var response = new ReadArtikelPreisResponse();
            try
            {
                response = await _JaldafenServiceClient.ReadArtikelPreiseAsync(request);
                if (response.Success)
                {
                    // A new list is assigned rather than the old one being cleared, so PreisList
                    // afterwards returns a different instance.
                    _PreisList = new List<OFArtikelPreisGUI>();
                    // One GUI instance serves only as the converter for every proto price.
                    var preisGUI = new OFArtikelPreisGUI();

                    foreach (var preis in response.ArtikelPreise)
                    {
                        _PreisList.Add(preisGUI.ConvertToGUI(preis));
                    }
                }
                else
                {
                    ShowError(response.Message);
                }
            }
            catch (Exception error)
            {
                ShowError(error.Message);
            }
            finally
            {
                ShowLoadingPanel = false;
            }

            await InvokeAsync(StateHasChanged);
        }



        /// <summary>
        /// Validates an edited grid row, writes it to the service and reloads the prices. Setting
        /// e.Cancel aborts the grid's save.
        /// </summary>
        async Task OnEditArtikelPreisSaving(GridEditModelSavingEventArgs e)
        {
            if(!(e.EditModel is OFArtikelPreisGUI))
            {
                e.Cancel = true;
                return;
            }

            await InvokeAsync(StateHasChanged);

            var preisGUI = (OFArtikelPreisGUI)e.EditModel;

            var lastPriceDate = GetLastPriceDate(preisGUI.KdgrpId);
            // A new price must start after the group's latest start date. For example, if the
            // latest start is day D, a new row dated D or earlier is rejected. Edits of existing
            // rows skip this check.
            if (preisGUI.GueltigVon <= lastPriceDate && NewMode)
            {
                ShowError("Gültig-Datum darf nicht rückwirkend sein.");
                e.Cancel = true;
                return;
            }

            ShowLoadingPanel = true;

            //Hier wollen wir das zurückgegebene Objekt auf die Änderungen prüfen und speichern oder Fehler ausgeben
            var preis = preisGUI.ConvertToProto(preisGUI);
            // SaveArtikelPreis has already refreshed the prices even when it fails. On failure,
            // only the spinner is cleared and the grid save is cancelled.
            if (!await SaveArtikelPreis(preis, e.IsNew)) { ShowSpinner = false; e.Cancel = true; return; }
            await RefreshPreise();
        }

        /// <summary>
        /// Returns false when the service reports failure or the call throws, after showing the
        /// error. In both cases it still reloads the prices.
        /// </summary>
        private async Task<bool> SaveArtikelPreis(OFArtikelPreis preis, bool isNew)
        {
            bool ritorno = true;

            var request = new WritePreisRequest();
            request.Token = _AppDataManager.C7Token;
            request.ArtikelId = Artikel.ArtikelId;
            // Unlike the read and delete requests, writes also carry the selected language id.
            request.SprachCode = _AppDataManager.SelectedSprache.Id;
            request.ArtikelPreis = preis;

            var response = new WritePreisResponse();
            try
            {
                response = await _JaldafenServiceClient.WritePreisAsync(request);
                if (!response.Success)
                {
                    ritorno = false;
                    ShowError(response.Message);
                }
            }
            catch (Exception error)
            {
                ritorno = false;
                ShowError(error.Message);
            }
            finally
            {
                ShowSpinner = false;
            }

            await RefreshPreise();

            return ritorno;
        }

        private async Task OnArtikelPreisDeleting(GridDataItemDeletingEventArgs e)
        {
            if (!(e.DataItem is OFArtikelPreisGUI)) { e.Cancel = true; return; }

            ShowLoadingPanel = true;

            var preisGUI = (OFArtikelPreisGUI)e.DataItem;
            var preis = preisGUI.ConvertToProto(preisGUI);

            // When the delete fails, the row stays in the grid and the loading panel is hidden.
            if (!await DeleteArtikelPreis(preis)) { ShowLoadingPanel = false; e.Cancel = true; return; }
            // The list is reloaded only after a successful delete.
            await RefreshPreise();

            ShowLoadingPanel = false;
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Returns false and shows the error when the service reports failure or throws. It does
        /// not reload the prices itself.
        /// </summary>
        private async Task<bool> DeleteArtikelPreis(OFArtikelPreis preis)
        {
            bool ritorno = true;

            var request = new DeletePreisRequest();
            request.Token = _AppDataManager.C7Token;
            request.ArtikelId = Artikel.ArtikelId;
            request.ArtikelPreis = preis;

            var response = new DeletePreisResponse();
            try
            {
                response = await _JaldafenServiceClient.DeletePreisAsync(request);
                if (!response.Success)
                {
                    ritorno = false;
                    ShowError(response.Message);
                }
            }
            catch (Exception error)
            {
                ritorno = false;
                ShowError(error.Message);
            }
            finally
            {
                ShowSpinner = false;
            }

            return ritorno;
        }
    }
}
