/*
 * Lets administrators pick one of two fixed reports and download it as a file. Choosing a report
 * and clicking opens that report's selection dialog. Its OK handler copies the dialog's options
 * into this page's properties and requests the report through the service client using the app
 * data manager's token. The returned document bytes go base64-encoded to the browser-side
 * downloadFromByteArray function. ShowSpinner covers each request, and visibility flags control
 * which dialog is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Jaldafen.Client.Helper;
using Grpc.Net.Client;
using Jaldafen.Shared.BOS;
using Jaldafen.Shared.Helper;
using Jaldafen.Client.Pages.Components;
using Google.Protobuf;

namespace Jaldafen.Client.Pages;

public partial class Reporting : JaldafenComponentBase
{
    /// <summary>
    /// Used only to pass a finished report to the browser-side download function.
    /// </summary>
    [Inject] private IJSRuntime _JSRuntime { get; set; } = null!;
    /// <summary>
    /// References to the two selection dialogs; the OK handlers read their options and do nothing
    /// while a reference is null.
    /// </summary>
    public ArtikellisteSelComp ArtikellisteSelDialog = null!;
    public PreislisteSelComp PreislisteSelDialog = null!;

    /// <summary>
    /// FillReports replaces this list, and ReportList exposes the same instance.
    /// </summary>
    private List<OfosReport> _ReportList = new();
    public List<OfosReport> ReportList
    {
        get => _ReportList;
        set => _ReportList = value;
    }

    /// <summary>
    /// Starts as an empty report so the page has something to bind before initialization replaces
    /// it with the first list entry.
    /// </summary>
    public OfosReport SelectedReport { get; set; } = new OfosReport();

    public Reporting() : base(nameof(Reporting)) { }

    /// <summary>
    /// In finally, the spinner is cleared and a re-render requested whether or not filling the list
    /// threw.
    /// </summary>
    protected override async void OnJaldafenInitialized()
    {
        if (!_AppDataManager.UserAdministrator)
            _NavigationManager.NavigateTo("/LandingPage", false);
        try
        {
            ShowSpinner = true;
            FillReports();
            SelectedReport = _ReportList.FirstOrDefault();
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
    /// Builds a new list on each call, so calling again does not duplicate entries; the Id values
    /// must match the case labels in OnReportClicked.
    /// </summary>
    private void FillReports() {
        _ReportList = new List<OfosReport>();
        _ReportList.Add(new OfosReport() { Id = "ART_LIST", Bezeichnung = "Artikel-Liste", Beschrieb = "Auswertung über Artikel und Preise (als PDF und Excel verfügbar)." });
        _ReportList.Add(new OfosReport() { Id = "PREIS_LISTE", Bezeichnung = "Preis", Beschrieb = "Auswertung Artikel und Preise (als PDF und Excel verfügbar)." });
    }

    /// <summary>
    /// Known ids open their selection dialog and any other id shows an error; with no selection
    /// nothing opens, but the page still re-renders.
    /// </summary>
    private async void OnReportClicked(MouseEventArgs args) {
        if (SelectedReport != null) {
            switch (SelectedReport.Id) {
                case "ART_LIST":
                    this.RepArtikellisteSelectionVisible = true;
                    await InvokeAsync(StateHasChanged);
                    break;
                case "PREIS_LISTE":
                    this.RepPreislisteSelectionVisible = true;
                    await InvokeAsync(StateHasChanged);
                    break;
                default:
                    ShowError("Auswertung noch nicht implementiert.");
                    break;
            }
        }
        await InvokeAsync(StateHasChanged);
    }

    #region Artikelliste-Auswertung

    public bool RepArtikellisteSelectionVisible { get; set; }
    /// <summary>
    /// Reporting date for the price list, defaulting to today; the Preisliste OK handler overwrites
    /// it from the dialog, and GetPreislisteReport sends it as DatumPer.
    /// </summary>
    public DateTime RepPreislisteSearchPerDatum { get; set; } = DateTime.Today;
    public bool RepArtikellisteSearchExcel { get; set; }

    protected void OnRepArtikellisteSelCancelClicked(MouseEventArgs args) {
        this.RepArtikellisteSelectionVisible = false;
    }

    /// <summary>
    /// The Excel choice must be copied first, because GetArtikelListeReport reads it from the page
    /// property rather than from the dialog.
    /// </summary>
    protected async void OnRepArtikellisteSelOKClicked(MouseEventArgs args) {
        if (null != this.ArtikellisteSelDialog) {
            this.RepArtikellisteSearchExcel = this.ArtikellisteSelDialog.Excel;
            if (await GetArtikelListeReport()) {
                this.RepArtikellisteSelectionVisible = false;
            }
            await InvokeAsync(StateHasChanged);
        }
    }

    /// <summary>
    /// A failed reply or an exception is shown through ShowError, and the spinner is cleared in
    /// finally either way.
    /// </summary>
    private async Task<bool> GetArtikelListeReport() {
        OfosProto.RepArtikelListeResponse resp = new();
        var req = new OfosProto.RepArtikelListeRequest() {
            Token = _AppDataManager.C7Token,
            Excel = this.RepArtikellisteSearchExcel
        };
        ShowSpinner = true;
        try {
            resp = await _JaldafenServiceClient.GetRepArtikelListReportAsync(req);
            if (resp.Success) {
                var _fileBuffer = resp.Report.DocBuffer.ToByteArray();
                // If the server sends no name or type, the download falls back to "temp.pdf" and
                // "application/pdf", so the browser still gets a usable file name.
                if (String.IsNullOrEmpty(resp.Report.DocFilename))
                    resp.Report.DocFilename = "temp.pdf";
                if (String.IsNullOrEmpty(resp.Report.DocFiletype))
                    resp.Report.DocFiletype = "application/pdf";

                // The bytes are passed base64-encoded together with the file name and content type
                // in one anonymous object.
                await _JSRuntime.InvokeVoidAsync(
                    "downloadFromByteArray",
                    new {
                        ByteArray = Convert.ToBase64String(_fileBuffer),
                        FileName = resp.Report.DocFilename,
                        ContentType = resp.Report.DocFiletype
                    }
                );
            }
            else { ShowError(resp.Message); }
        }
        catch (Exception ex) { ShowError(ex.Message); }
        finally { ShowSpinner = false; }
        // Returned on every path, including after ShowError, so the OK handler hides the dialog
        // whatever the outcome.
        return true;
    }

    #endregion Artikelliste-Auswertung

    #region Preisliste-Auswertung

    public bool RepPreislisteSelectionVisible { get; set; }
    public bool RepPreislisteSearchExcel { get; set; }

    protected void OnRepPreislisteSelCancelClicked(MouseEventArgs args) {
        this.RepPreislisteSelectionVisible = false;
    }

    /// <summary>
    /// Copies both the date and the Excel choice, since GetPreislisteReport reads them from the
    /// page properties.
    /// </summary>
    protected async void OnRepPreislisteSelOKClicked(MouseEventArgs args) {
        if (null != this.PreislisteSelDialog) {
            this.RepPreislisteSearchPerDatum = this.PreislisteSelDialog.PerDatum;
            this.RepPreislisteSearchExcel = this.PreislisteSelDialog.Excel;
            if (await GetPreislisteReport()) {
                this.RepPreislisteSelectionVisible = false;
            }
            await InvokeAsync(StateHasChanged);
        }
    }

    /// <summary>
    /// Works like GetArtikelListeReport, except the request also carries the chosen date converted
    /// by DateMgr.ConvertToTimestamp.
    /// </summary>
    private async Task<bool> GetPreislisteReport() {
        OfosProto.RepPreisListeResponse resp = new();
        var req = new OfosProto.RepPreisListeRequest() {
            Token = _AppDataManager.C7Token,
            DatumPer = DateMgr.ConvertToTimestamp(this.RepPreislisteSearchPerDatum),
            Excel = this.RepPreislisteSearchExcel
        };
        ShowSpinner = true;
        try {
            resp = await _JaldafenServiceClient.GetRepPreisListReportAsync(req);
            if (resp.Success) {
                var _fileBuffer = resp.Report.DocBuffer.ToByteArray();
                if (String.IsNullOrEmpty(resp.Report.DocFilename))
                    resp.Report.DocFilename = "temp.pdf";
                if (String.IsNullOrEmpty(resp.Report.DocFiletype))
                    resp.Report.DocFiletype = "application/pdf";

                await _JSRuntime.InvokeVoidAsync(
                    "downloadFromByteArray",
                    new {
                        ByteArray = Convert.ToBase64String(_fileBuffer),
                        FileName = resp.Report.DocFilename,
                        ContentType = resp.Report.DocFiletype
                    }
                );
            }
            else { ShowError(resp.Message); }
        }
        catch (Exception ex) { ShowError(ex.Message); }
        finally { ShowSpinner = false; }
        // As with the article list, true on every path, so the price-list dialog closes after an
        // error as well.
        return true;
    }

    #endregion Preisliste-Auswertung

}
