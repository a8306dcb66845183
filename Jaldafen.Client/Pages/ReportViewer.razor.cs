/*
 * A Blazor page that lets an administrator pick one of three reports, have the backend service
 * build it, and load the returned document bytes into a DevExpress report. The article list is
 * fetched at once, while the price list and invoicing reports first open a selection dialog whose
 * OK handler fetches the document. An invoicing run also keeps the returned orders and PDFs in
 * page state, and a custom toolbar button posts them back to the service. Fonts from the service
 * are loaded into the DevExpress font repository when the page initializes.
 */
using DevExpress.Blazor.Reporting.Models;
using DevExpress.Blazor.Reporting;
using System.Net.Http.Json;
using System;
using System.Threading.Tasks;
using Jaldafen.Shared.Helper;
using DevExpress.XtraReports.UI;
using DevExpress.Drawing;
using Microsoft.AspNetCore.Components.Routing;
using System.IO;
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Jaldafen.Shared.BOS;

namespace Jaldafen.Client.Pages
{
    [Route("/ReportViewer")]
    public partial class ReportViewer : Jaldafen.Client.Pages.JaldafenComponentBase
    {

        #region Properties 
        public DxReportViewer? _ReportViewer;
        /// <summary>
        /// Holds the document of the last generated report; each generator returns a new
        /// XtraReport, which is left empty when the service reports failure.
        /// </summary>
        public XtraReport? _Report;

        public OfosReport SelectedReport { get; set; }

        /// <summary>
        /// Filled by FillReports during initialization, so the list is empty before that runs.
        /// </summary>
        List<OfosReport> _ReportList = new List<OfosReport>();

        public List<OfosReport> ReportList
        {
            get { return _ReportList; }
            set { _ReportList = value; }
        }

        /// <summary>
        /// Kept from OnCustomizeToolbar so ShowVerbuchen can toggle the posting button later; it
        /// stays null until the viewer customizes its toolbar.
        /// </summary>
        ToolbarModel? _ToolbarModel;

        public Jaldafen.Client.Pages.Components.PreislisteSelComp? PreislisteSelDialog;
        public Jaldafen.Client.Pages.Components.FakturaLaufSelComp? FakturierungSelDialog;


        # region Report-SearchCriteria
        public DateTime RepPreislisteSearchPerDatum { get; set; } = DateTime.Today;
        public DateTime RepFakturierungFakturaDatum { get; set; } = DateTime.Today;
        /// <summary>
        /// Default start date; the invoicing OK handler does not overwrite it, so requests use this
        /// value unless it is set elsewhere.
        /// </summary>
        public DateTime RepFakturierungDatumVon { get; set; } = new DateTime(1900, 01, 01);
        public DateTime RepFakturierungDatumBis { get; set; } = DateTime.Today;

        public string RepFakturierungKundeId { get; set; } = string.Empty;

        /// <summary>
        /// Orders from the last successful invoicing run that are waiting to be posted; null means
        /// the posting button has nothing to send.
        /// </summary>
        public List<OfosProto.OFKomplettBestellung>? _BestList = null;
        /// <summary>
        /// PDFs sent together with _BestList; they are replaced only when an invoicing run
        /// succeeds.
        /// </summary>
        List<OfosProto.OFFakturaPDF> _PDFList = new List<OfosProto.OFFakturaPDF>();

        # endregion

        #endregion

        #region constructor

        public ReportViewer() : base("ReportViewer") { }

        #endregion

        #region Overridden


        /// <summary>
        /// Non-administrators are redirected before anything is loaded. The report list is filled
        /// before fonts are fetched, and the finally block hides the spinner and re-renders even if
        /// the font call throws.
        /// </summary>
        protected override async void OnJaldafenInitialized()
        {
            if (!_AppDataManager.UserAdministrator)
            {
                _NavigationManager.NavigateTo("/LandingPage",false,false);
                return;
            }
            try
            {
                ShowSpinner = true;
                FillReports();
                await AddFonts();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            finally
            {
                ShowSpinner = false;
                await InvokeAsync(StateHasChanged);
            }
        }




        /// <summary>
        /// Returns false only when an exception is caught; a response without Success still returns
        /// true, with the repository left empty.
        /// </summary>
        private async Task<bool> AddFonts()
        {
            bool ritorno = true;
            try
            {
                // DXFontRepository.Instance is shared across the process, so fonts from an earlier
                // load are cleared before the service's fonts are added, so they are not added
                // twice.
                if (!DXFontRepository.Instance.IsEmpty)
                {
                    DXFontRepository.Instance.Clear();
                }
                OfosProto.ReadTTFRequest fReq = new OfosProto.ReadTTFRequest { Token = _AppDataManager.C7Token };
                OfosProto.ReadTTFResponse fFonts = await _JaldafenServiceClient.ReadTTFontsAsync(fReq);
                if (fFonts.Success)
                {
                    foreach(var ftf in fFonts.Fonts)
                    {
                        // Each font arrives as a protobuf ByteString and is handed to the
                        // repository as a byte array.
                        DXFontRepository.Instance.AddFont(ftf.Font.ToByteArray());
                    }
                }

            }
            catch(Exception ex)
            {
                ritorno = false;
                ShowError(ex.Message);
            }
            return ritorno;
        }






        public bool TimerVisible { get; set; }

        /// <summary>
        /// async void, so callers continue without waiting for the re-render that follows the flag
        /// change.
        /// </summary>
        async void ShowTimer(bool show)
        {
            if (show)
            {
                TimerVisible = true;
            }
            else
            {
                TimerVisible = false;
            }
            await InvokeAsync(StateHasChanged);
        }

        void FillReports()
        {
            _ReportList = new List<OfosReport>();
            _ReportList.Add(new OfosReport() { Id = "ARTIKEL_LIST", Bezeichnung="Artikel-Liste", Beschrieb = "Liste aller Artikel im System." });
            _ReportList.Add(new OfosReport() { Id = "PREIS_LIST", Bezeichnung = "Preis-Liste", Beschrieb = "Preis-Liste per Stichdatum." });
            _ReportList.Add(new OfosReport() { Id = "FAKTURA_LIST", Bezeichnung = "Fakturierung", Beschrieb = "Rechnungs-Erstellung aller ausgelieferten Bestellungen." });
        }

        /// <summary>
        /// The posting button is added but hidden at once; it only becomes visible when the
        /// invoicing report is chosen.
        /// </summary>
        void OnCustomizeToolbar(ToolbarModel toolbarModel)
        {
            toolbarModel.AllItems.Add(new ToolbarItem
            {
                IconCssClass = "oi oi-layers",
                Text = "Alle Rechnungen verbuchen",
                AdaptiveText = "Alle Rechnungen verbuchen",
                AdaptivePriority = 1,
                Name = "BT_VERBUCHEN",
                Click = async (args) => {
                    await OnRechnungenVerbuchenClicked();
                }
            }
            );
            _ToolbarModel = toolbarModel;
            ShowVerbuchen(false);
        }


        /// <summary>
        /// Does nothing until the toolbar has been customized, and finds the button by its Name
        /// rather than by a stored reference.
        /// </summary>
        void ShowVerbuchen(bool show)
        {
            if(_ToolbarModel == null)
            {
                return;
            }
            foreach(ToolbarItem x in _ToolbarModel.AllItems)
            {
                if (x.Name == "BT_VERBUCHEN")
                {
                    x.Visible = show;
                }
            }
        }

        /// <summary>
        /// Exceptions from report generation are shown as errors, and the finally block hides the
        /// loading panel and re-renders in every case.
        /// </summary>
        async Task OnReportClicked()
        {
            if (SelectedReport == null)
            {
                return;
            }
            try
            {
                await GenerateReport(SelectedReport.Id);
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            finally
            {
                TimerVisible = false;
                await InvokeAsync(StateHasChanged);
            }
        }

        /// <summary>
        /// The posting button is hidden and _BestList cleared first, so orders from an earlier
        /// invoicing run cannot be posted while another report is shown. Only the article list
        /// loads a document here; the other two known keys just open their dialogs, and an unknown
        /// key yields an empty report.
        /// </summary>
        async Task<bool> GenerateReport(string repKey)
        {
            bool ritorno = false;
            ShowVerbuchen(false);
            _BestList = null;
            switch (repKey)
            {
                case "ARTIKEL_LIST":
                    ShowTimer(true);
                    _Report = await GetArtikelListe();
                    ShowTimer(false);
                    break;
                case "PREIS_LIST":
                    RepPreislisteSelectionVisible = true;
                    await InvokeAsync(StateHasChanged);
                    break;
                case "FAKTURA_LIST":
                    RepFakturierungSelectionVisible = true;
                    ShowVerbuchen(true);
                    await InvokeAsync(StateHasChanged);
                    break;
                default:
                    _Report = new XtraReport();
                    break;
            }
            
            return await Task.FromResult(ritorno);
        }


        /// <summary>
        /// The service returns the finished document as bytes, which PrintingSystem.LoadDocument
        /// reads from a MemoryStream; on failure the empty report is returned and no error is
        /// shown.
        /// </summary>
        async Task<XtraReport> GetArtikelListe()
        {
            XtraReport ritorno = new XtraReport();
            // Language comes from the user's selected language id, so the report text follows the
            // current UI language.
            OfosProto.RepArtikelListeRequest req = new OfosProto.RepArtikelListeRequest { Token = _AppDataManager.C7Token, Excel = false , SprachCode = _AppDataManager.SelectedSprache.Id };
            OfosProto.RepArtikelListeResponse rep = await _JaldafenServiceClient.GetRepArtikelListAsReportAsync(req);
            if (rep.Success)
            {
                ritorno.PrintingSystem.LoadDocument(new MemoryStream(rep.Report.DocBuffer.ToByteArray()));
            }

            return await Task.FromResult(ritorno);
        }

        # region Report-Dialog-Actions

        # region Preisliste

        public bool RepPreislisteSelectionVisible { get; set; }

        public bool RepPreislisteSearchExcel { get; set; }


        protected void OnRepPreislisteSelCancelClicked(MouseEventArgs args)
        {
            RepPreislisteSelectionVisible = false;
        }


        /// <summary>
        /// async void event handler: an exception from GetPreisListe is shown as an error and the
        /// loading panel is hidden either way.
        /// </summary>
        protected async void OnRepPreislisteSelOKClicked(MouseEventArgs args)
        {
            // Nothing happens while the dialog component reference is not set. The dialog is
            // closed and its date and Excel choice copied into page state before the request,
            // because GetPreisListe reads from these properties.
            if (PreislisteSelDialog != null)
            {
                RepPreislisteSelectionVisible = false;
                ShowTimer(true);
                RepPreislisteSearchPerDatum = PreislisteSelDialog.PerDatum;
                RepPreislisteSearchExcel = PreislisteSelDialog.Excel;
                try
                {
                    _Report = await GetPreisListe();
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
                ShowTimer(false);
                await InvokeAsync(StateHasChanged);
            }

           
        }


        async Task<XtraReport> GetPreisListe()
        {
            XtraReport ritorno = new XtraReport();
            // The cut-off date is converted to a protobuf Timestamp through DateMgr.
            OfosProto.RepPreisListeRequest req = new OfosProto.RepPreisListeRequest { Token = _AppDataManager.C7Token, Excel = false , DatumPer = DateMgr.ConvertToTimestamp(RepPreislisteSearchPerDatum), SprachCode = _AppDataManager.SelectedSprache.Id };
            OfosProto.RepPreisListeResponse rep = await _JaldafenServiceClient.GetRepPreisListeAsReportAsync(req);
            if (rep.Success)
            {
                ritorno.PrintingSystem.LoadDocument(new MemoryStream(rep.Report.DocBuffer.ToByteArray()));
            }

            return await Task.FromResult(ritorno);
        }
        # endregion


        # region Fakturierung
        public bool RepFakturierungSelectionVisible { get; set; }

        protected void OnRepFakturierungSelCancelClicked(MouseEventArgs args)
        {
            RepFakturierungSelectionVisible = false;
        }
  
        /// <summary>
        /// Like the price list handler, an exception is shown as an error and the loading panel is
        /// hidden either way. Only FakturaDatum, BisDatum and KundenId come from the dialog.
        /// </summary>
        protected async void OnRepFakturierungSelOKClicked(MouseEventArgs args)
        {
            if (FakturierungSelDialog != null)
            {
                RepFakturierungSelectionVisible = false;
                ShowTimer(true);
                RepFakturierungFakturaDatum = FakturierungSelDialog.FakturaDatum;
                RepFakturierungDatumBis = FakturierungSelDialog.BisDatum;
                RepFakturierungKundeId = FakturierungSelDialog.KundenId;
                try
                {
                    _Report = await GetFakturierung();
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
                ShowTimer(false);
                await InvokeAsync(StateHasChanged);
            }


        }


        /// <summary>
        /// On success the document is loaded and the run's orders and PDFs are copied into new
        /// lists, replacing those of any earlier run. For example, a run returning three orders and
        /// three PDFs leaves three entries in each list, ready for the posting button.
        /// </summary>
        async Task<XtraReport> GetFakturierung()
        {
            XtraReport ritorno = new XtraReport();
            // The date range runs from RepFakturierungDatumVon to RepFakturierungDatumBis, and
            // FakturaDatum is the invoice date.
            OfosProto.ReadFakturaInputRequest req = new OfosProto.ReadFakturaInputRequest
            {
                Token = _AppDataManager.C7Token,
                FakturaDatum = DateMgr.ConvertToTimestamp(RepFakturierungFakturaDatum),
                DatumVon = DateMgr.ConvertToTimestamp(RepFakturierungDatumVon),
                DatumBis = DateMgr.ConvertToTimestamp(RepFakturierungDatumBis),
                KundeId = RepFakturierungKundeId,
                SprachCode = _AppDataManager.SelectedSprache.Id
            };
            OfosProto.ReadFakturaInputResponse rep = await _JaldafenServiceClient.GenerateFakturaLaufAsync(req);
            if (rep.Success)
            {
                ritorno.PrintingSystem.LoadDocument(new MemoryStream(rep.Report.DocBuffer.ToByteArray()));
                if (rep.Bestllungen != null)
                {
                    _BestList = new List<OfosProto.OFKomplettBestellung>();
                    _BestList.AddRange(rep.Bestllungen);
                }
                if (rep.Pdfs != null)
                {
                    _PDFList = new List<OfosProto.OFFakturaPDF>();
                    _PDFList.AddRange(rep.Pdfs);
                }
            }

            return await Task.FromResult(ritorno);
        }


        /// <summary>
        /// Posts the last run's orders and PDFs in one request. The run is taken out of _BestList
        /// while it is posted, so a second click meanwhile posts nothing; only a failed post puts it
        /// back. On success the button is hidden, so the same run cannot be posted again from the
        /// toolbar until a new invoicing run is started.
        /// </summary>
        async Task<bool> OnRechnungenVerbuchenClicked()
        {
            bool ritorno = true;
            if (_BestList == null)
            {
                return await Task.FromResult(ritorno);
            }
            // The run is moved into a local copy and the field cleared before the await, so a
            // click that arrives while the request is pending finds _BestList null and returns at
            // once.
            List<OfosProto.OFKomplettBestellung> bestList = _BestList;
            _BestList = null;
            OfosProto.WriteFakturaRequest req = new OfosProto.WriteFakturaRequest { Token = _AppDataManager.C7Token };
            foreach(var b in bestList)
            {
                req.Rechnungen.Add(b);
            }
            // PDFs are taken from _PDFList as they stand; this list is not cleared here.
            foreach(var p in _PDFList)
            {
                req.Pdfs.Add(p);
            }
            // Starts with an empty response so rep is assigned even when the call throws.
            OfosProto.WriteFakturaResponse rep = new OfosProto.WriteFakturaResponse();
            try
            {
                rep = await _JaldafenServiceClient.WriteFakturaToFinanceAsync(req);
                if (!rep.Success)
                {
                    ritorno = false;
                    // On failure the orders are restored, so the visible button can retry the same
                    // run.
                    _BestList = bestList;
                    ShowError(rep.Message);
                }
                else
                {
                    ShowVerbuchen(false);
                    // The success message goes through ShowError, the same path used for errors.
                    ShowError("Alles verbucht.");
                }
            }
            catch(Exception ex) { ritorno = false; _BestList = bestList; ShowError(ex.Message); }
            finally
            {
                // Only the spinner flag is reset here; no re-render is requested in this method.
                ShowSpinner = false;
            }

            return await Task.FromResult(ritorno);
        }



        # endregion

        # endregion



        # endregion


    }
}
