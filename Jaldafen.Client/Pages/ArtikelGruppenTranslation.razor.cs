/*
 * A Blazor page that lets administrators view, save and delete the translations of the article
 * group chosen earlier in the app, using gRPC calls to the Jaldafen service. At start-up, a
 * non-administrator is sent to the landing page, and a missing group selection sends the user back
 * to the article group list; otherwise the translations are read. The grid's save and delete
 * handlers turn on the spinner, call the write or delete method, and then either reload the whole
 * list or cancel the grid action. ShowSpinner is shared by all of them: handlers set it true and
 * every service call clears it in its finally block.
 */
using DevExpress.Blazor;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Jaldafen.Shared;
using OfosProto;
using System.Collections.Generic;

namespace Jaldafen.Client.Pages;

[Route("/ArtikelGruppenTranslation")]
public partial class ArtikelGruppenTranslation : JaldafenComponentBase
{
    /// <summary>
    /// Set by CheckMode: true only when the checked translation has an empty SprachCode.
    /// </summary>
    private bool NewMode { get; set; } = false;
    public OfosProto.OFArtikelgruppe ArtikelGruppe { get; set; } = new OfosProto.OFArtikelgruppe();
    public DevExpress.Blazor.IGrid Grid { get; set;} = new DxGrid();

    /// <summary>
    /// Each successful read replaces this list with a new one, while a failed read keeps the
    /// previous entries.
    /// </summary>
    private List<OfosProto.OFArtikelGruppeTranslation> _TranslationList = new List<OfosProto.OFArtikelGruppeTranslation>();
    public ArtikelGruppenTranslation() : base("ArtikelGruppenTranslation")
    {
    }
    
    public List<OfosProto.OFArtikelGruppeTranslation> TranslationList
    {
        get { return _TranslationList; }
        set { _TranslationList = value; }
    }

    /// <summary>
    /// Both guards return before any service call, so ArtikelGruppe is only read after it has been
    /// replaced by the shared selection and checked for null.
    /// </summary>
    protected override async void OnJaldafenInitialized()
    {
        if (!_AppDataManager.UserAdministrator)
        {
            _NavigationManager.NavigateTo("/LandingPage", false, false);
            return;
        }
        ArtikelGruppe = _AppDataManager.SelectedArtikelGruppeTransl;
        if (ArtikelGruppe == null)
        {
            _NavigationManager.NavigateTo("/ArtikelGruppen", false, false);
            return;
        }
        await ReadArtikelgruppenTranslations();
    }    
    private async Task ReadArtikelgruppenTranslations()
    {
        var request = new OfosProto.ReadArtikelGruppenTranslationRequest
        {
            Token = _AppDataManager.C7Token,
            ArtikelKatId = ArtikelGruppe.Id
        };
        var response = new OfosProto.ReadArtikelGruppenranslationResponse();
        try
        {
            response = await _JaldafenServiceClient.ReadArtikelGruppenTranslationsAsync(request);
            if (response.Success)
            {
                // A fresh list drops rows left over from the previous read, such as a row that was
                // just deleted.
                _TranslationList = new List<OfosProto.OFArtikelGruppeTranslation>();
                _TranslationList.AddRange(response.Translations);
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
           
            // Runs after success, an error reply or an exception alike, so the spinner a handler
            // switched on is always cleared here.
            ShowSpinner = false;
        }
        // InvokeAsync runs the re-render on the renderer's context, because this method is also
        // awaited from grid event handlers.
        await InvokeAsync(StateHasChanged);        
    }

    private void OnFormatRow(GridCustomizeElementEventArgs e)
    {
    }
    public void CheckMode(OfosProto.OFArtikelGruppeTranslation test)
    {        
        // An empty language code marks a row with no code yet, which counts as new: "" sets
        // NewMode to true, and "de" sets it to false.
        if (test.SprachCode == string.Empty)
        {

            NewMode = true;
            return;
        }
        NewMode = false;
    }
    private async Task OnEditArtikelGruppenTranslationSaving(GridEditModelSavingEventArgs e)
    {
        // Any other edit model is cancelled without contacting the server.
        if (e.EditModel is not OfosProto.OFArtikelGruppeTranslation)
        {
            e.Cancel = true;
            return;
        }
        ShowSpinner = true;
        await InvokeAsync(StateHasChanged);

        OfosProto.OFArtikelGruppeTranslation trans = (OfosProto.OFArtikelGruppeTranslation)e.EditModel;
        // On success the list is read again from the server rather than patched locally.
        if (await SaveArtikelGruppeTranslation(trans, e.IsNew))
        {
            await ReadArtikelgruppenTranslations();
        }
        else
        {
            // Cancelling marks the save as not applied, and ShowError has already shown the
            // reason.
            e.Cancel = true;
            await InvokeAsync(StateHasChanged);
        }

    }

    private async Task<bool> SaveArtikelGruppeTranslation(OfosProto.OFArtikelGruppeTranslation trans, bool isNew)
    {
        // Stays true unless the reply reports failure or the call throws, and both of those cases
        // show an error.
        bool ritorno = true;

        // The language code is sent both inside the translation and as its own field.
        var request = new OfosProto.WriteArtikelGruppeTranslationRequest
        {
            Token = _AppDataManager.C7Token,
            ArtikelKatId = ArtikelGruppe.Id,
            ArtikelTranslation = trans,
            SprachCode = trans.SprachCode
        };
        var response = new OfosProto.WriteArtikelGruppeTranslationResponse();
        try
        {
            response = await _JaldafenServiceClient.WriteArtikelGruppeTranslationAsync(request);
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
    private async Task OnArtikelGruppenTranslationDeleting(GridDataItemDeletingEventArgs e)
    {
        if (e.DataItem is not OfosProto.OFArtikelGruppeTranslation)
        {
            e.Cancel = true;
            return;
        }
        OfosProto.OFArtikelGruppeTranslation trans = (OfosProto.OFArtikelGruppeTranslation)e.DataItem;
        ShowSpinner = true;
        await InvokeAsync(StateHasChanged);
        if (await DeleteArtikelGruppenTranslation(trans))
        {
            await ReadArtikelgruppenTranslations();
        }
        else
        {
            e.Cancel = true;
            await InvokeAsync(StateHasChanged);
        }
    }

    private async Task<bool> DeleteArtikelGruppenTranslation(OfosProto.OFArtikelGruppeTranslation trans)
    {
        bool ritorno = true;

        // A translation is identified only by the group Id and its language code.
        var request = new OfosProto.DeleteArtikelGruppeTranslationRequest
        {
            Token = _AppDataManager.C7Token,
            ArtikelKatId = ArtikelGruppe.Id,
            SprachCode = trans.SprachCode
        };
        var response = new OfosProto.DeleteArtikelGruppeTranslatioResponse();
        try
        {
            response = await _JaldafenServiceClient.DeleteArtikelGruppeTranslationAsync(request);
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
            // The spinner is cleared here as well, so the reload after a successful delete starts
            // with it off.
            ShowSpinner = false;
        }
        return ritorno;
    }
}
