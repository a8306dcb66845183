/*
 * Login form component. It holds the login data bound from the markup and shows or clears a
 * message. It also focuses the login box after the first render and navigates to registration. For
 * a forgotten password, OnVergessenClicked checks that a login was entered, then awaits
 * ResetUsersPW. ResetUsersPW calls the gRPC service and reports any failure through ShowError. On
 * success, a confirmation naming the login replaces the message.
 */
using Grpc.Net.Client;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Jaldafen.Client.Model;
using Jaldafen.Shared.BOS;

using OfosProto;

namespace Jaldafen.Client.Pages.Components
{


    public partial class LoginComp : JaldafenComponentBase
    {

        public string ErrorMessage { get; set; } = string.Empty;

        DevExpress.Blazor.DxTextBox RefLoginFeld { get; set; }

        public C7Login LoginData = new () { Login = "", Password = ""};

        public LoginComp() : base("LoginComp")
        {
        }

        public void SetErrorMessage( string message)
        {
            ErrorMessage = message;
            // Requests a re-render so the new message appears at once.
            StateHasChanged();
        }

     protected override void OnAfterRender(bool firstRender)
     {
         base.OnAfterRender(firstRender);

         // Focus is set only once, after the first render, when the component reference can have
         // been assigned.
         if( firstRender )
         {
             if( RefLoginFeld != null)
             {
                 RefLoginFeld.FocusAsync();
             }
         }
     }
        public void ClearErrorMessage()
        {
            ErrorMessage = string.Empty;
            StateHasChanged();
        }

        public void OnRegistrierenClicked(MouseEventArgs args)
        {
            // The second argument is forceLoad; false keeps in-app navigation without a full page
            // reload.
            _NavigationManager.NavigateTo("/Anmeldung",false);            
        }

        private async void OnVergessenClicked(MouseEventArgs args)
        {
            // A null or empty login stops here with a message, and no reset request is sent.
            if (LoginData.Login == null || LoginData.Login.Length == 0 )
            {
                SetErrorMessage("Bitte Login eingeben.");
                return;
            }

                if (!await ResetUsersPW())
                {
                    return;
                }
                ClearErrorMessage();
                // The confirmation is shown through the same message field used for errors.
                SetErrorMessage($"Das neue Passwort wurde an {LoginData.Login} zugestellt.");
        }


        private async Task<bool> ResetUsersPW()
        {
            // Starts true. An unsuccessful response or any exception sets it to false after
            // ShowError has shown the message.
            bool ritorno = true;

            OfosProto.ResetPWRequest req = new()
            {
                Login = LoginData.Login,
            };

            try
            {
                OfosProto.ResetPWResponse antwort = await _JaldafenServiceClient.ResetPasswordAsync(req);

                if (!antwort.Success)
                {
                    ritorno = false;
                    ShowError(antwort.Message);
                }                
            }
            catch (Exception es)
            {
                ritorno = false;
                ShowError(es.Message);
            }
            finally
            {
                // Runs on every path, including exceptions, so the spinner is turned off.
                ShowSpinner = false;
            }

            return ritorno;
        }
    }
}
