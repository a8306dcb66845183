/*
 * Runs the administrator-only customer dashboard at /Dashboard, talking to the backend over gRPC
 * with the user's C7Token on every request. Initialization loads the customer list, and choosing a
 * customer fills three views in turn: its history entries, its sales info with a two-year chart,
 * and its orders for the previous and current year. History rows can be edited and deleted in a
 * grid, and each change is written to the server and the history is read again. All reads share
 * SelectedKunde and drop any reply whose request customer no longer matches it.
 */
using DevExpress.Blazor;
using Grpc.Core;
using Microsoft.AspNetCore.Components;
using Jaldafen.Client.Helper;
using Jaldafen.Shared.BOS;
using Jaldafen.Shared.Helper;

using OfosProto;

namespace Jaldafen.Client.Pages
{
    [Route("/Dashboard")]
    public partial class Dashboard : JaldafenComponentBase
    {
        /// <summary>
        /// Backing lists bound to the page; the read methods assign fresh lists rather than
        /// clearing these, except the customer list.
        /// </summary>
        private List<OFKunde> _KundenList = new List<OFKunde>();
        private List<OFHistoryGUI> _HistoryList = new List<OFHistoryGUI>();
        private List<OFChartItem> _ChartItems = new List<OFChartItem>();
        private List<OFKomplettBestellungGUI> _BestellungenList = new List<OFKomplettBestellungGUI>();

        /// <summary>
        /// Set by CheckMode so the edit form can tell a new history entry from an existing one.
        /// </summary>
        private bool NewMode { get; set; }
        /// <summary>
        /// Recomputed from today's date on each access, so the order range and chart years follow
        /// the clock.
        /// </summary>
        public int ActualJahr { get => DateTime.Today.Year; }
        public int VorJahr { get => DateTime.Today.Year - 1; }

        public List<OFKunde> KundenList { get => _KundenList; set => _KundenList = value; }
        public List<OFHistoryGUI> HistoryList { get => _HistoryList; set => _HistoryList = value; }

        public DevExpress.Blazor.IGrid Grid { get; set; } = new DxGrid();

        public DevExpress.Blazor.IGrid BestGrid { get; set; } = new DxGrid();

        /// <summary>
        /// Starts as an empty customer so reads and the stale-reply checks have an object to
        /// compare against before any selection.
        /// </summary>
        public OFKunde SelectedKunde { get; set; } = new OFKunde();
        public OFKundenInfo SelectedInfo { get; set; } = new OFKundenInfo();
        /// <summary>
        /// Swiss German culture, for formatting that depends on it.
        /// </summary>
        public System.Globalization.CultureInfo Culture = System.Globalization.CultureInfo.GetCultureInfo("de-CH");

        public Dashboard() : base(componentname: "Dashboard")
        {

        }

        /// <summary>
        /// Non-administrators are sent away before any data is requested. Otherwise the spinner is
        /// rendered first so it is visible while the customer list loads.
        /// </summary>
        protected override async void OnJaldafenInitialized()
        {
            if ( !_AppDataManager.UserAdministrator )
            {
                _NavigationManager.NavigateTo("/LandingPage", false, false);
                return;
            }

            ShowSpinner = true;
            await InvokeAsync(StateHasChanged);
            await ReadKunden();
            ShowSpinner = false;
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Reads all customers once at startup; the reply is appended to the existing list, so a
        /// second call would add the same customers again.
        /// </summary>
        private async Task ReadKunden()
        {
            ReadKundenRequest Request = new ReadKundenRequest() { Token = _AppDataManager.C7Token };
            ReadKundenResponse Response = new ReadKundenResponse();

            try
            {
                Response = await _JaldafenServiceClient.ReadKundenAsync(Request);
                if (Response.Success)
                {
                    _KundenList.AddRange(Response.Kunden);

                }
                else
                {
                    ShowError(Response.Message);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            finally
            {
                // Every read clears the spinner in finally, even though it is only set in
                // OnJaldafenInitialized. Whichever call finishes first hides it.
                ShowSpinner = false;
            }

            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Called from the combo box as async void. Selecting another customer before the three
        /// reads finish starts a second chain that runs alongside the first; each read drops a reply
        /// for a customer that is no longer selected. A cleared selection arrives as null and keeps
        /// the previous customer on screen.
        /// </summary>
        private async void SelectedKundeChanged(OFKunde kunde)
        {
            if (kunde == null)
                return;

            SelectedKunde = kunde;
            await ReadKundenHistory();
            await ReadKundenInfo();
            await ReadBestellungen();
        }

        private async Task ReadKundenHistory()
        {
            ReadHistoryRequest Request = new ReadHistoryRequest()
            {
                Token = _AppDataManager.C7Token,
                KundeId = SelectedKunde.KundeId
            };
            ReadHistoryResponse Response = new ReadHistoryResponse();

            try
            {
                Response = await _JaldafenServiceClient.ReadKundenHistoryAsync(Request);
                // A reply for a customer that is no longer selected is ignored. The return still
                // runs the finally block but skips the re-render at the end.
                if (Request.KundeId != SelectedKunde.KundeId) return;

                if (Response.Success)
                {
                    // The history is rebuilt from scratch on each read, so rows deleted on the
                    // server vanish from the grid.
                    _HistoryList = new List<OFHistoryGUI>();
                    OFHistoryGUI Entry = new OFHistoryGUI();

                    foreach (OFHistory item in Response.HistoryEntries)
                    {
                        _HistoryList.Add(Entry.ConvertToGUI(item));
                    }

                }
                else
                {
                    ShowError(Response.Message);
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
        }

        /// <summary>
        /// An Id of 0 marks an entry that has not been saved yet, so it switches the form into new
        /// mode; any other Id means editing.
        /// </summary>
        public void CheckMode(OFHistoryGUI test)
        {
            if (test.Id == 0)
            {
                NewMode = true;
            }
            else
            {
                NewMode = false;
            }
        }

        /// <summary>
        /// Converts the grid's edit model back to the protobuf message and writes it. An edit model
        /// of any other type cancels the save.
        /// </summary>
        async Task OnEditHistoryEntrySaving(GridEditModelSavingEventArgs e)
        {
            if (e.EditModel is OFHistoryGUI)
            {
                //' *** Store given values (in edit form) in model data object ***
                OFHistoryGUI Hist = (OFHistoryGUI)e.EditModel;

                OFHistory HistoryEntry = Hist.ConvertToProto(Hist);

                await SaveHistoryEntry(HistoryEntry);
            }
            else
            {
                e.Cancel = true;
                return;
            }
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Writes the entry under the currently selected customer's id. Returns false when the
        /// server reports failure or the call throws, with the message shown to the user.
        /// </summary>
        private async Task<bool> SaveHistoryEntry(OFHistory hist)
        {
            bool ritorno = true;
            WriteHistoryRequest Request = new WriteHistoryRequest()
            {
                Token = _AppDataManager.C7Token,
                KundeId = SelectedKunde.KundeId,
                HistoryEntry = hist
            };
            WriteHistoryResponse Response = new WriteHistoryResponse();

            try
            {
                Response = await _JaldafenServiceClient.WriteKundenHistoryAsync(Request);

                if (!Response.Success)
                {
                    ritorno = false;
                    ShowError(Response.Message);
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

            // The history is read again whether or not the write succeeded, so the grid shows what
            // the server actually holds.
            await ReadKundenHistory();
            return ritorno;
        }

        /// <summary>
        /// Deletes the row on the server first; if that fails the grid's delete is cancelled and
        /// the row stays. On success the history is reloaded and the spinner hidden.
        /// </summary>
        async Task OnHistoryEntryDeleting(GridDataItemDeletingEventArgs e)
        {
            if (e.DataItem is OFHistoryGUI)
            {
                ShowSpinner = true;
                OFHistoryGUI hist = (OFHistoryGUI)e.DataItem;

                OFHistory HistoryEntry = hist.ConvertToProto(hist);

                if (!await DeleteHistoryItem(HistoryEntry))
                {
                    e.Cancel = true;
                    return;
                }
                await ReadKundenHistory();
                ShowSpinner = false;
                await InvokeAsync(StateHasChanged);
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Sends only the entry itself, without a customer id, and reports success as a bool to the
        /// caller.
        /// </summary>
        private async Task<bool> DeleteHistoryItem(OFHistory hist)
        {
            bool ritorno = true;
            DeleteHistoryRequest Request = new DeleteHistoryRequest()
            {
                Token = _AppDataManager.C7Token,
                HistoryEntry = hist
            };
            DeleteHistoryResponse Response = new DeleteHistoryResponse();

            try
            {
                Response = await _JaldafenServiceClient.DeleteKundenHistoryAsync(Request);

                if (!Response.Success)
                {
                    ritorno = false;
                    ShowError(Response.Message);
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

        public List<OFChartItem> ChartItems { get => _ChartItems; set => _ChartItems = value; }

        /// <summary>
        /// Asks for the selected customer's figures as of today.
        /// </summary>
        private async Task ReadKundenInfo()
        {
            ReadKundenInfoRequest Request = new ReadKundenInfoRequest()
            {
                Token = _AppDataManager.C7Token,
                KundeId = SelectedKunde.KundeId,
                Datum = DateMgr.ConvertToTimestamp(DateTime.Today)
            };
            ReadKundenInfoResponse Response = new ReadKundenInfoResponse();

            try
            {
                Response = await _JaldafenServiceClient.ReadKundenInfoAsync(Request);
                if (Request.KundeId != SelectedKunde.KundeId) return;
                if (Response.Success)
                {
                    // The chart gets exactly two points, previous year first, then current year,
                    // with sales turned into decimals.
                    SelectedInfo = Response.Info;

                    _ChartItems = new List<OFChartItem>();
                    _ChartItems.Add(new OFChartItem() { Jahr = SelectedInfo.VorJahr, Umsatz = Convert.ToDecimal(SelectedInfo.UmsatzVj) });
                    _ChartItems.Add(new OFChartItem() { Jahr = SelectedInfo.Jahr, Umsatz = Convert.ToDecimal(SelectedInfo.Umsatz) });
                }
                else
                {
                    ShowError(Response.Message);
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

        public List<OFKomplettBestellungGUI> BestellungenList { get => _BestellungenList; set => _BestellungenList = value; }

        /// <summary>
        /// Covers two full calendar years: for a current year N, from 1 January of N-1 to 31
        /// December of N.
        /// </summary>
        private async Task ReadBestellungen()
        {
            DateTime _von = new DateTime(VorJahr, 1, 1);
            DateTime _bis = new DateTime(ActualJahr, 12, 31);
            ReadBestellungRequest Request = new ReadBestellungRequest()
            {
                Token = _AppDataManager.C7Token,
                SprachCode = _AppDataManager.SelectedSprache.Id,
                DatumVon = DateMgr.ConvertToTimestamp(_von),
                DatumBis = DateMgr.ConvertToTimestamp(_bis),
                NurOffene = false,
                KundeId = SelectedKunde.KundeId
            };
            ReadBestellungResponse Response = new ReadBestellungResponse();

            try
            {
                Response = await _JaldafenServiceClient.ReadBestellungenAsync(Request);
                // Same stale-reply guard as the other customer reads.
                if (Request.KundeId != SelectedKunde.KundeId) return;
                if (Response.Success)
                {
                    _BestellungenList = new List<OFKomplettBestellungGUI>();
                    // One GUI instance converts each protobuf order into a new list entry for the
                    // order grid.
                    OFKomplettBestellungGUI Entry = new OFKomplettBestellungGUI();    

                    foreach (OFKomplettBestellung item in Response.Bestellungen)
                    {
                        _BestellungenList.Add(Entry.ConvertToGUI(item));
                    }

                }
                else
                {
                    ShowError(Response.Message);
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

            // The page is re-rendered at the end of each completed order read.
            await InvokeAsync(StateHasChanged);

        }
    }
}
