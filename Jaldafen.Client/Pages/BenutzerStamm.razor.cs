/*
 * Lets an administrator list, create, edit and delete user records in a DevExpress grid, using
 * gRPC calls on the service client. On initialization, non-administrators are sent to the landing
 * page; everyone else gets the user list loaded from the server. Grid save and delete events
 * validate the user, send a write or delete request, and reload the whole list after each
 * successful change. Row buttons look up a user by id into SelectedBenutzer and then open the
 * password or article-group popup, or go to the discounts page. The popup save handlers act on
 * whichever user was selected last. Every server call clears ShowSpinner in a finally block and
 * reports failures through ShowError.
 */
using DevExpress.Blazor;
using Grpc.Core;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Jaldafen.Client.Pages.Components;
using Jaldafen.Client.Helper;
using Jaldafen.Shared;
using OfosProto;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;


namespace Jaldafen.Client.Pages
{
    [Route("/BenutzerStamm")]
    public partial class BenutzerStamm : JaldafenComponentBase
    {
        /// <summary>
        /// Starts as a new DxGrid instance, so the property is never null before anything else
        /// assigns it.
        /// </summary>
        public DevExpress.Blazor.IGrid Grid { get; set; } = new DevExpress.Blazor.DxGrid();
        /// <summary>
        /// Set only by CheckMode: true when the user passed in has UserId 0, meaning it has not
        /// been saved yet.
        /// </summary>
        private bool NewMode { get; set; }
        public PWChangeComp PWDialog;               // Popup Komponente zum Setzen eines neuen Passworts

        /// <summary>
        /// Shared selection state: the row-button handlers set it by UserId from BenutzerList, and
        /// CheckMode sets it to the user it is given. ResetPW and SaveArtikelgruppen read it later,
        /// so they act on the most recent selection. List.Find can leave it null when no id
        /// matches.
        /// </summary>
        public OfosProto.OFUser SelectedBenutzer { get; set; } = new OfosProto.OFUser();

        public ArtikelGrpComp ArtGrpDialog;
        /// <summary>
        /// Filled by CheckMode from an existing user's groups. It is replaced only when that user
        /// has at least one group, so a user without groups leaves the previous list in place.
        /// </summary>
        public IEnumerable<OFArtikelgruppe> ActualArtikelGruppen { get; set; } = new List<OFArtikelgruppe>();
        
        /// <summary>
        /// The popup visibility flags are set true by the row-button handlers and set false again
        /// by the matching save or cancel handler.
        /// </summary>
        public bool PWResetVisible { get; set; } = false;
        public bool ArtGruppenVisible { get; set; } = false;

        public bool RabatteVisible { get; set; } = false;

        /// <summary>
        /// Backing list, replaced as a whole by ReadBenutzerStammdaten when the server reports
        /// success; after a failed read the previous contents stay.
        /// </summary>
        private List<OfosProto.OFUser> _BenutzerList { get; set; } = new List<OfosProto.OFUser>();
        public List<OfosProto.OFUser> BenutzerList 
        { 
            get
            {
                return _BenutzerList;
            }
            set
            {
                _BenutzerList = value;
            }
        }

        // ctor: Konstruktor
        public BenutzerStamm() : base("BenutzerStamm")
        {
            ;
        }

        /// <summary>
        /// OnJaldafenInitialized: Wenn das erbende Element initialisiert wird
        /// </summary>
        protected override async void OnJaldafenInitialized()
        {
            if (!_AppDataManager.UserAdministrator)
            {
                // User has no rights to be here -> nav to LandingPage!
                _NavigationManager.NavigateTo("/LandingPage", false, false);
                // Returning here skips the load, so the spinner is never switched on for users
                // without rights.
                return;
            }
            // The markup replaces the whole grid with the spinner while this flag is set.
            // ReadBenutzerStammdaten clears it.
            ShowSpinner = true;
            // The read is awaited before the re-render, so the first full render already shows the
            // loaded list, or the error.
            await ReadBenutzerStammdaten();
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// ReadBenutzerStammdaten: Die BenutzerStammdaten vom Server holen
        /// </summary>
        /// <returns></returns>
        private async Task ReadBenutzerStammdaten()
        {
            // The request carries only the session token; which users come back is decided by the
            // server.
            OfosProto.ReadUserRequest BenutzerReq = new OfosProto.ReadUserRequest
            {
                Token = _AppDataManager.C7Token
            };
                        
            OfosProto.ReadUserResponse BenutzerResp = new OfosProto.ReadUserResponse();
            try
            {
                BenutzerResp = await _JaldafenServiceClient.ReadUserAsync(BenutzerReq);
                // Only a successful response replaces the list, with a copy of the response's
                // Benutzer collection. A failed response or an exception leaves the old list and
                // shows the message instead.
                if (BenutzerResp.Success == true) 
                {
                    _BenutzerList = BenutzerResp.Benutzer.ToList();
                }
                else
                {
                    ShowError(BenutzerResp.Message);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            finally
            {
                // Runs on every path, including exceptions, so the spinner never stays up after an
                // error.
                ShowSpinner = false;
            }

            // InvokeAsync runs the re-render on the component's dispatcher, since this point is
            // reached after awaiting a network call.
            await InvokeAsync(StateHasChanged);
        }

        private void OnFormatRow(GridCustomizeElementEventArgs e)
        {
        }

        private async Task OnEditUserSaving(GridEditModelSavingEventArgs e)
        {
            // Any edit model that is not an OFUser cancels the grid's save, so nothing is sent.
            if (e.EditModel is not OfosProto.OFUser)
            {
                e.Cancel = true;
                return;
            }

            string errmsg = string.Empty;

            OfosProto.OFUser benutzer = (OfosProto.OFUser)e.EditModel;
            benutzer.ArtikelGruppen.Clear();        // erfolgt der Benutzer Artikelgruppen zuweisung im Grid selber wird nichts gespeichert!

            // ValidateData collects every problem before answering, so the user sees all missing
            // fields in one message rather than one at a time.
            if (!ValidateData(benutzer, out errmsg)) 
            {
                ShowError(errmsg);
                e.Cancel = true;
                return;
            }

            // Alles verifiziert -> Benutzer speichern
            ShowLoadingPanel = true;
            // After a successful write the whole list is read again. On failure, e.Cancel tells
            // the grid the save did not happen; SaveBenutzer has already shown the reason.
            if (await SaveBenutzer(benutzer, e.IsNew))
            {
                await ReadBenutzerStammdaten();
            }
            else
            {
                e.Cancel = true;
            }
            // Reset on both paths, including the cancelled one.
            ShowLoadingPanel = false;

            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Checks every rule without stopping early and appends one line per failed rule. Example:
        /// a customer with a login but no language, no customer number and no customer group
        /// returns false with three lines.
        /// </summary>
        private bool ValidateData(OfosProto.OFUser benutzer, out string errmsg)
        {
            bool ritorno = true;
            errmsg = string.Empty;

            if (string.IsNullOrEmpty(benutzer.Login))
            {
                ritorno = false;
                errmsg += $"{"Benutzer Login (E-Mail) ist zwingend."}{Environment.NewLine}";
            }

            // Exactly one of the three role flags must be set. Example: Kunde and Administrator
            // both true gives 2, which produces the "only one role" message.
            int UserRoles = 0;
            if (benutzer.Kunde) UserRoles++;
            if (benutzer.Sachbearbeiter) UserRoles++;
            if (benutzer.Administrator) UserRoles++;

            if (UserRoles == 0) 
            {
                ritorno = false;
                errmsg += $"{"Dem Benutzer muss mindestens eine Rolle zugeweisen werden."}{Environment.NewLine}";
            }

            if (UserRoles > 1) 
            {
                ritorno = false;
                errmsg += $"{"Dem Benutzer darf nur eine Rolle zugeweisen werden."}{Environment.NewLine}";
            }

            if (string.IsNullOrEmpty(benutzer.SprachCode))
            {
                ritorno = false;
                errmsg += $"{"Dem Benutzer muss eine Sprache zugeweisen werden."}{Environment.NewLine}";
            }

            // The customer number and group checks apply only when the customer role is set; other
            // roles may leave them empty.
            if (benutzer.Kunde)
            {
                if (string.IsNullOrEmpty(benutzer.KundeId))
                {
                    ritorno = false;
                    errmsg += $"{"Für Kunden muss eine eindeutige Kunden-Nummer vergeben werden."}{Environment.NewLine}";
                }
                if (string.IsNullOrEmpty(benutzer.KdgrpId))
                {
                    ritorno = false;
                    errmsg += $"{"Kunden muss eine Kunden-Gruppe zugewiesen werden."}{Environment.NewLine}";
                }
            }
            return ritorno;
        }
        /// <summary>
        /// Sends the complete OFUser with the token through WriteUserAsync and builds the request
        /// the same way for new and existing users. Returns false when the server reports failure
        /// or the call throws, after showing the message.
        /// </summary>
        private async Task<bool> SaveBenutzer(OfosProto.OFUser benutzer, bool isNew)
        {
            bool result = true;
            OfosProto.WriteUserRequest BenutzerReq = new OfosProto.WriteUserRequest
            {
                Token = _AppDataManager.C7Token,
                Benutzer = benutzer
            };

            OfosProto.WriteUserResponse BenutzerResp = new OfosProto.WriteUserResponse();
            try
            {
                BenutzerResp = await _JaldafenServiceClient.WriteUserAsync(BenutzerReq);
                if (BenutzerResp.Success == false)
                {
                    result = false;
                    ShowError(BenutzerResp.Message);
                }
            }
            catch (Exception ex)
            {
                result = false;
                ShowError(ex.Message);
            }
            finally
            {
                ShowSpinner = false;
            }

            return result;

        }

        /// <summary>
        /// Mirrors the save flow: delete on the server, reload the list on success, and otherwise
        /// set e.Cancel so the grid keeps the row.
        /// </summary>
        private async Task OnUserDeleting(GridDataItemDeletingEventArgs e)
        {
            if (e.DataItem is not OfosProto.OFUser) {
                e.Cancel = true;
                return;
            }
            ShowLoadingPanel = true;
            OfosProto.OFUser benutzer = (OfosProto.OFUser)e.DataItem;
            
            // Benutzer löschen
            if (await DeleteBenutzer(benutzer))
            {
                // Benutzerliste neu holen!
                await ReadBenutzerStammdaten();
            }
            else {
                e.Cancel = true;
            }
            ShowLoadingPanel = false;
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// The request carries the whole user object rather than just its id. Returns false on a
        /// reported failure or an exception.
        /// </summary>
        private async Task<bool> DeleteBenutzer(OfosProto.OFUser benutzer)
        {
            bool result = true;
            OfosProto.DeleteUserRequest BenutzerReq = new OfosProto.DeleteUserRequest
            {
                Token = _AppDataManager.C7Token,
                Benutzer = benutzer
            };

            OfosProto.DeleteUserResponse BenutzerResp = new OfosProto.DeleteUserResponse();
            try
                {
                    BenutzerResp = await _JaldafenServiceClient.DeleteUserAsync(BenutzerReq);
                    if (BenutzerResp.Success == false)
                    {
                        result = false;
                        ShowError(BenutzerResp.Message);
                    }
                }
            catch (Exception ex)
            {
                result = false;
                ShowError(ex.Message);
            }
            finally
            {
                ShowSpinner = false;
            }

            return result;

        }

        /// <summary>
        /// ersterAufruf is true only when a different object instance arrives than the one already
        /// selected. Example: the first call with a new user object (UserId 0) sets Active to true.
        /// Later calls with that same instance leave Active as the user has set it.
        /// </summary>
        public void CheckMode(OfosProto.OFUser test)
        {
            bool ersterAufruf = !ReferenceEquals(SelectedBenutzer, test);
            SelectedBenutzer = test;
            
            if (SelectedBenutzer.UserId == 0)
            {
                NewMode = true;
            }
            else
            {
                NewMode = false;
            }
            if (NewMode)
            {
                // New accounts start active unless the checkbox is cleared before saving; only the
                // form's first render sets it, so a cleared checkbox stays cleared.
                if (ersterAufruf)
                    SelectedBenutzer.Active = true;
            }
            else
            {
                if (SelectedBenutzer != null)
                {
                    // Groups are copied only when present, so ActualArtikelGruppen is not
                    // overwritten with an empty list.
                    if (SelectedBenutzer.ArtikelGruppen.Count > 0)
                    {
                        ActualArtikelGruppen = SelectedBenutzer.ArtikelGruppen.ToList();
                    }
                }
            }
        }

        /// <summary>
        /// The lookup is by UserId; if no user matches, Find yields null and nothing happens. Only
        /// customers proceed: the user is stored in _AppDataManager.SelectedKunde before navigation
        /// so the Rabatte page can pick it up.
        /// </summary>
        private void OnRabatteClicked(int userId)
        {
            if (BenutzerList != null)
            {
                SelectedBenutzer = BenutzerList.Find(ben => ben.UserId == userId);
            }

            if (SelectedBenutzer != null)
            {
                if (SelectedBenutzer.Kunde)
                {
                    _AppDataManager.SelectedKunde = SelectedBenutzer;
                    _NavigationManager.NavigateTo("/Rabatte", false, false);
                    RabatteVisible = true;
                    StateHasChanged();
                }
            }

        }

        /// <summary>
        /// The article-group popup opens only for customers; other roles are selected but nothing
        /// else happens.
        /// </summary>
        private void OnArtikelGruppenClicked(int userId)
        {
            if (BenutzerList != null)
            {
                SelectedBenutzer = BenutzerList.Find(ben => ben.UserId == userId);
            }

            if (SelectedBenutzer != null)
            {
                if (SelectedBenutzer.Kunde)
                {
                    ArtGruppenVisible = true;
                    StateHasChanged();
                }
            }

        }

        /// <summary>
        /// Hides the popup first, then saves and reloads, but only when the dialog component
        /// reference has been set.
        /// </summary>
        protected async void OnSaveArtikelGrpClicked(MouseEventArgs args)
        {
            ArtGruppenVisible = false;
            if (ArtGrpDialog != null)
            {
                await SaveArtikelgruppen(ArtGrpDialog.ActualArtikelGruppen);
                // Danach neu holen Benutzerliste neu holen
                await ReadBenutzerStammdaten();
                await InvokeAsync(StateHasChanged);
            }
        }

        /// <summary>
        /// With no selected user it returns true without sending anything. The request is keyed by
        /// the customer's KundeId rather than the UserId, so groups are assigned per customer
        /// number.
        /// </summary>
        private async Task<bool> SaveArtikelgruppen(IEnumerable<OFArtikelgruppe> artikelGrp)
        {
            bool result = true;
            
            if (SelectedBenutzer == null) return result;

            WriteUsersArtikelGrpRequest ArtGrpReq = new WriteUsersArtikelGrpRequest
            {
                Token = _AppDataManager.C7Token,
                KundeId = SelectedBenutzer.KundeId
            };

            // Die Daten in die Nachricht kopieren
            foreach (OFArtikelgruppe grp in ArtGrpDialog.ActualArtikelGruppen)
            {
                // Protobuf repeated fields have no setter in C#, so the groups are added one at a
                // time.
                ArtGrpReq.ArtikelGruppen.Add(grp);
            }

            // den Request senden - Response empfangen
            WriteUsersArtikelGrpResponse ArtGrpResp = new WriteUsersArtikelGrpResponse();
            try
            {
                ArtGrpResp = await _JaldafenServiceClient.WriteUsersArtikelGrpAsync(ArtGrpReq);
                if (ArtGrpResp.Success == false)
                {
                    result = false;
                    ShowError(ArtGrpResp.Message);
                }

            }
            catch (Exception ex)
            {
                result = false;
                ShowError(ex.Message);
            }
            finally
            {
                ShowSpinner = false;
            }

            return result;
        }

        protected void OnArtikelgrpCancelClicked(MouseEventArgs args)
        {
            ArtGruppenVisible = false;
        }

        /// <summary>
        /// Unlike the other row buttons, the password popup opens for any found user, whatever the
        /// role.
        /// </summary>
        private void OnResetPWClicked(int userId)
        {
            if (BenutzerList != null)
            {
                SelectedBenutzer = BenutzerList.Find(ben => ben.UserId == userId);
            }

            if (SelectedBenutzer != null)
            {
                PWResetVisible = true;
                StateHasChanged();
            }

        }

        /// <summary>
        /// Closes the popup before the server call, then re-renders once ResetPW has finished.
        /// </summary>
        protected async void OnPWChangeClicked(MouseEventArgs args)
        {
            PWResetVisible = false;
            await ResetPW();
            await InvokeAsync(StateHasChanged);
        }
        /// <summary>
        /// Reads both passwords from the dialog. An empty first password is rejected before any
        /// comparison. Matching passwords are sent for SelectedBenutzer, and the list is reloaded
        /// whether or not the reset succeeded. Example: "abc" and "abd" only show the mismatch
        /// message, and no request is sent.
        /// </summary>
        private async Task<bool> ResetPW()
        {
            bool ritorno = true;

            if (PWDialog == null)
            {
                return ritorno;
            }

            // Die Passwörter holen
            string pw1 = PWDialog.Passwort_1;
            string pw2 = PWDialog.Passwort_2;

            // Neues PW muss auch wirklich neu gesetzt werden -> Hier keine Leerpasswörter zulässig!
            if (string.IsNullOrEmpty(pw1)) 
            {
                ShowError("Leere Passwörter sind nicht erlaubt!");
                return ritorno;
            }

            // und dann prüfen ob die PW's identisch sind
            if (pw1 == pw2)
            {
                // Die sind identisch -> Passwort im Benutzerdatensatz setzen!
                if (SelectedBenutzer != null)
                {
                    if (await ResetPassword(SelectedBenutzer.UserId, pw1))
                    {
                        // The confirmation text goes through the same ShowError display that
                        // reports failures.
                        ShowError("Neues Passwort gesetzt.");
                    }
                    
                    // Danach neu holen Benutzerliste neu holen
                    await ReadBenutzerStammdaten();
                }
            }
            else // Passwörter sind nicht identisch 
            {
                ShowError("Passwörter sind nicht identisch!");
            }

            return ritorno;

        }

        protected void OnPWChangeCancelClicked(MouseEventArgs args)
        {
            PWResetVisible = false;
        }

        /// <summary>
        /// Sends the token, the user id and the new password in one request to ResetBenuterPWAsync.
        /// Returns false when the server reports failure or the call throws, after showing the
        /// message.
        /// </summary>
        private async Task<bool> ResetPassword(int userId, string newPassword)
        {
            bool result = true;
            OfosProto.ResetBenutzerPWRequest ResetBenutzerPWRequest = new OfosProto.ResetBenutzerPWRequest
            {
                Token = _AppDataManager.C7Token,
                UserId = userId,
                NewPassword = newPassword
            };

            OfosProto.ResetBenutzerPWRResponse ResetBenutzerPWRResponse  = new OfosProto.ResetBenutzerPWRResponse();
            try
            {
                ResetBenutzerPWRResponse = await _JaldafenServiceClient.ResetBenuterPWAsync(ResetBenutzerPWRequest);
                if (ResetBenutzerPWRResponse.Success == false)
                {
                    result = false;
                    ShowError(ResetBenutzerPWRResponse.Message);
                }
            }
            catch (Exception ex)
            {
                result = false;
                ShowError(ex.Message);
            }
            finally
            {
                ShowSpinner = false;
            }

            return result;
        }


    }
}
