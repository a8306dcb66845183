/*
 * Loads and saves the discount list of the currently selected customer for administrators only.
 * Initialization checks admin rights, stores the customer id and page title, then ReadRabatte
 * fetches the list through the service client and converts each proto item into the grid's GUI
 * model. When the grid saves an edit, OnEditRabattSaving converts the row back to proto and
 * SaveRabatt writes it. A successful write triggers a full reload so the grid shows stored data.
 * Both requests carry the user's token and KundeId, so KundeId must be set before either call
 * runs.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Jaldafen.Client.Helper;
using Jaldafen.Shared.BOS;

namespace Jaldafen.Client.Pages
{
    [Route("/Rabatte")]
    public partial class Rabatte : JaldafenComponentBase
    {
        #region private Properties
        /// <summary>
        /// Set by CheckMode: true for a row whose Id is 0, false otherwise.
        /// </summary>
        private bool NewMode { get; set; } = false;
        #endregion

        #region Public Properties
        public string KundeId { get; set; } = string.Empty;
        public string FormTitle { get; set; } = string.Empty;

        public IGrid? Grid { get; set; } = new DxGrid();
        private List<OFRabattGUI> _RabattList = new();
        #endregion

        #region Constructor
        public Rabatte() : base("Rabatte") { }
        #endregion

        #region Public Methods
        //Properties
        public List<OFRabattGUI> RabattList
        {
            get { return _RabattList; }
            set
            {
                _RabattList = value;
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Non-administrators are redirected before any customer data is touched, so KundeId stays
        /// empty for them and no request is sent.
        /// </summary>
        protected override async void OnJaldafenInitialized()
        {
            //Aufgrund von Sicherheitsmaßnahmen muss der angemeldete Benutzer ein Administrator sein
            if (!_AppDataManager.UserAdministrator)
            {
                _NavigationManager.NavigateTo("/LandingPage", false);
                return;
            }
            KundeId = _AppDataManager.SelectedKunde.KundeId;
            // The translated title text, keyed by page name and TITEL_TEXT, followed by the
            // selected customer's name.
            FormTitle = $"{Translator.Translate(PageName, "TITEL_TEXT", "Rabatte für")} {_AppDataManager.SelectedKunde.Kundenname}";
            ShowSpinner = true;
            await ReadRabatte();

        }
        #endregion
        #region private Methods
        /// <summary>
        /// The list is replaced only when the response reports success; on a failed response or an
        /// exception the previous list stays and the message is shown. The spinner is cleared in
        /// every case.
        /// </summary>
        private async Task ReadRabatte()
        {
            OfosProto.ReadRabattRequest input = new()
            {
                Token = _AppDataManager.C7Token,
                KundeId = KundeId
            };

            OfosProto.ReadRabattResponse? Result = new();

            try
            {
                Result = await _JaldafenServiceClient.ReadRabatteAsync(input);
                if (Result.Success)
                {
                    // The list is built anew rather than added to, so entries missing from the
                    // response disappear; one converter instance is reused for every item.
                    _RabattList = new();
                    OFRabattGUI guiRabatt = new();
                    foreach (OfosProto.OFRabatt item in Result.Rabatte)
                    {
                        _RabattList.Add(guiRabatt.ConvertToGUI(item));
                    }
                }
                else
                {
                    ShowError(Result.Message);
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
            await InvokeAsync(StateHasChanged);
        }
        private void OnFormatRow(GridCustomizeElementEventArgs e)
        {
            switch (e.ElementType)
            {
            }
        }

        /// <summary>
        /// Id 0 marks a row not yet stored: Id 0 gives NewMode true, Id 5 gives false.
        /// </summary>
        public void CheckMode(OFRabattGUI test)
        {
            if (test.Id != 0)
            {
                NewMode = false;
            }
            else
            {
                NewMode = true;
            }
        }
        /// <summary>
        /// An edit model of any other type cancels the save. When SaveRabatt fails, the early
        /// return skips the final lines, but SaveRabatt has already cleared the spinner in its
        /// finally block.
        /// </summary>
        private async Task OnEditRabattSaving(GridEditModelSavingEventArgs e)
        {
            if (e.EditModel is not OFRabattGUI)
            {
                e.Cancel = true;
                return;
            }
            OFRabattGUI aktrabatt = (OFRabattGUI)e.EditModel;

            ShowSpinner = true;
            OfosProto.OFRabatt rabatt = aktrabatt.ConvertToProto(aktrabatt);
            //Wir prüfen ob der Rabatt gespeichert wurde
            if (await SaveRabatt(rabatt, e.IsNew))
            {
                // After a successful write the grid is reloaded, so it shows the server's list
                // rather than the edited copy.
                await ReadRabatte();
            }
            else
            {
                e.Cancel = true;
                return;
            }

            ShowSpinner = false;
            await InvokeAsync(() => StateHasChanged());
        }
        /// <summary>
        /// Returns true unless the response reports failure or the call throws; either failure
        /// shows the message and returns false, which makes the caller cancel the grid save.
        /// </summary>
        private async Task<bool> SaveRabatt(OfosProto.OFRabatt rabatt, bool isNew)
        {
            bool ritorno = true;

            OfosProto.WriteRabattRequest input = new()
            {

                Token = _AppDataManager.C7Token,
                KundeId = KundeId,
                Rabatt = rabatt
            };
            OfosProto.WriteRabattResponse? Result = new();

            try
            {
                Result = await _JaldafenServiceClient.WriteRabattAsync(input);
                if (!Result.Success)
                {
                    ritorno = false;
                    ShowError(Result.Message);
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
        /// Cancels the deletion when the data item is not an OFRabattGUI.
        /// </summary>
        public void OnRabattDeleting(GridDataItemDeletingEventArgs e)
        {
            if (e.DataItem is not OFRabattGUI)
            {
                e.Cancel = true;
                return;
            }
        }
        #endregion
    }
}
