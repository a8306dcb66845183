/*
 * Razor page code-behind that lets administrators see open registrations and either take them over
 * or delete them. On initialization, non-administrators are sent to the landing page. Otherwise
 * ShowSpinner is set and ReadOffeneAnmeldungen loads the registrations through the service client,
 * converting each one into an OFAnmeldungGUI for the grid. The takeover and delete handlers send
 * the user token and registration id to the service, then reload the whole list. Error messages
 * and exceptions go to ShowError, and the loading flags are reset in finally blocks.
 */
using DevExpress.Blazor;
using Jaldafen.Shared.BOS;

namespace Jaldafen.Client.Pages;
 
public partial class AnmeldungTakeOver : JaldafenComponentBase
{
    /// <summary>
    /// Backing list for the grid. A successful read replaces it with a new list instead of changing
    /// it in place.
    /// </summary>
    private List<OFAnmeldungGUI> _AnmeldungList = new List<OFAnmeldungGUI>();
    /// <summary>
    /// Set by CheckMode: true only when the checked item has Id 0.
    /// </summary>
    private bool NewMode { get; set; } = false;
    public List<OFAnmeldungGUI> AnmeldungList
    {
        get { return _AnmeldungList; }
        set { _AnmeldungList = value; }
    }

    public IGrid Grid { get; set; } = new DxGrid();

    public AnmeldungTakeOver():base("AnmeldungTakeOver")
    {

    }

    /// <summary>
    /// The caller cannot await an async void method, so the page may render with the spinner and an
    /// empty list before the read finishes.
    /// </summary>
    protected override async void OnJaldafenInitialized()
    {
        // leitet zur Startseite weiter wenn die Berechtigung nicht vorhanden ist.
        if (!_AppDataManager.UserAdministrator)
        {
            _NavigationManager.NavigateTo("/LandingPage");
            return;
        }

        ShowSpinner = true;

        // lese die offenen Anmeldungen aus der Datenbank
        await ReadOffeneAnmeldungen();
    }

    //lese die offenen Anmeldungen aus der Datenbank
    private async Task ReadOffeneAnmeldungen()
    {
        OfosProto.ReadAnmeldungRequest request = new OfosProto.ReadAnmeldungRequest { Token = _AppDataManager.C7Token, SprachCode = _AppDataManager.SelectedSprache.Id };

        OfosProto.ReadAnmeldungResponse response = new OfosProto.ReadAnmeldungResponse();

        try
        {
            response = await _JaldafenServiceClient.ReadAnmeldungenAsync(request);
            if (response.Success)
            {

                // The list is rebuilt only on success, so after a failed read the grid keeps
                // showing the previous entries.
                _AnmeldungList = new List<OFAnmeldungGUI>();
                // A single converter instance is reused for every entry in the response.
                var bosAnmeldung = new Shared.BOS.OFAnmeldungGUI();
                foreach (var anmeldung in response.Anmeldungen)
                {
                    _AnmeldungList.Add(bosAnmeldung.ConvertToGUI(anmeldung));
                }
                    
            }
            else
            {
                ShowError(response.Message);
            }
        }
        catch (Exception e)
        {
            ShowError(e.Message);
        }
        finally
        {
            ShowSpinner = false;
        }
        // Re-renders after every read, including a failed one, so the cleared spinner and any
        // error are shown.
        await InvokeAsync(StateHasChanged);
    }

    public void CheckMode(OFAnmeldungGUI test)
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

    void OnFormatRow(GridCustomizeElementEventArgs e)
    {
        switch (e.ElementType)
        {
            case GridElementType.DataRow:
                break;
        }
    }

    private async Task OnEditAnmeldungSaving(GridEditModelSavingEventArgs e)
     {

        // Any other edit model type cancels the save. Otherwise the handler only triggers a
        // re-render.
        if (e.EditModel is not OFAnmeldungGUI)
        {
            e.Cancel = true;
            return;
        }
        
        await InvokeAsync(StateHasChanged);
    
    }

    private async Task OnAnmeldungDeleting(GridDataItemDeletingEventArgs e)
    {
        if (e.DataItem is not OFAnmeldungGUI)
        {
            e.Cancel = true;
            return;
        }
       
        ShowLoadingPanel = true;

        OFAnmeldungGUI anmeldung = (OFAnmeldungGUI)e.DataItem;

        if(anmeldung.Id > 0)
        {
                await DeleteAnmeldung(anmeldung.Id);

        }

        ShowLoadingPanel = false;

        // The reload runs whether or not the delete succeeded, so the grid matches what the server
        // returns.
        await ReadOffeneAnmeldungen();

    }


    private async Task OnTakeoverClicked(int id)
    {
        // Like deleting, a non-positive id makes no service call but still clears the panel and
        // reloads.
        if (id>0)
        {
            ShowLoadingPanel = true;
            await SaveAnmeldung(id);

        }
        ShowLoadingPanel = false;

        await ReadOffeneAnmeldungen();
    }

    private async Task<bool> SaveAnmeldung(int anmeldungId)
    {
        // Starts true and becomes false on an unsuccessful response or an exception.
        bool ritorno = true;

        OfosProto.TakeOverAnmeldungRequest request = new OfosProto.TakeOverAnmeldungRequest
        {
            Token = _AppDataManager.C7Token,
            AnmeldungId = anmeldungId
        };

        OfosProto.TakeOverAnmeldungResponse response = new OfosProto.TakeOverAnmeldungResponse();


        try
        {
            response = await _JaldafenServiceClient.TakeOverAnmeldungAsync(request);
            if (!response.Success)
            {
                ritorno = false;
                ShowError(response.Message);

            }
        }
        catch (Exception e)
        {
            ritorno = false;
            ShowError(e.Message);
        }
        finally
        {
            ShowLoadingPanel = false;
            ShowSpinner = false;
        }
        if (ritorno)
        {
            // ShowError is also used to show the confirmation text, but only when the takeover
            // succeeded.
            ShowError("Der Kunde wurde angelegt. Er kann in den Kunden-Stammdaten weiterbearbeitet werden.");
        }
        return ritorno;
    }



    private async Task<bool> DeleteAnmeldung(int anmeldungId)
    {
        bool ritorno = true;

        OfosProto.DeleteAnmeldungRequest request = new OfosProto.DeleteAnmeldungRequest
        {
            Token = _AppDataManager.C7Token,
            AnmeldungId = anmeldungId
        };

        OfosProto.DeleteAnmeldungResponse response = new OfosProto.DeleteAnmeldungResponse();


        try
        {
            response = await _JaldafenServiceClient.DeleteAnmeldungAsync(request);
            if (!response.Success)
            {
                ritorno = false;
                ShowError(response.Message);

            }
        }
        catch (Exception e)
        {
            ritorno = false;
            ShowError(e.Message);
        }
        finally
        {
            // Only the spinner is reset here. OnAnmeldungDeleting clears ShowLoadingPanel after
            // this call returns.
            ShowSpinner = false;
        }
       
        return ritorno;
    }


}
