using Grpc.Core;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using OfosProto;

namespace Jaldafen.Client.Pages
{
    /// <summary>
    /// Base component for Jaldafen application.
    /// Contains properties and methods that are used by all pages in the application.
    /// </summary>
    public class JaldafenComponentBase : ComponentBase
    {
        /// <summary>
        /// Login component where the login or register page is displayed
        /// </summary>
        public Components.LoginComp LoginDialog;

        [Inject]
        public Jaldafen.Client.Services.AppData _AppDataManager { get; set; }
        [Inject]
        public NavigationManager _NavigationManager { get; set; }
        [Inject]
        private Services.ViewOptionService _ViewOption { get; set; }

        public bool ShowSpinner { get; set; }
        public bool PopupVisible { get; set; }

        public bool LoginVisible { get; set; }
        public bool ShowLoadingPanel { get; set; }

        public string PageName { get; set; } = string.Empty;
        /// <summary>
        /// Message for HTTP Error
        /// </summary>
        public string Fehlertext { get; set; } = string.Empty;
        /// <summary>
        /// Text under the Jaldafen Logo
        /// </summary>
        public MarkupString PageDescription { get; set; } = (MarkupString)"Jaldafen (Sample Spice Trading AG) Ordermanagement System";
        /// <summary>
        /// Text on the Login Button in the header bar
        /// </summary>
        public string LoginButtonText { get; set; } = "Login";
        /// <summary>
        /// Text on the Registrieren Button in the header bar
        /// </summary>
        public string RegistrierungButtonText { get; set; } = "Registrieren";

        public System.Globalization.CultureInfo NumericCulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
        /// <summary>
        /// Message displayed when data is saved in the backend
        /// </summary>
        public string LoadingPanelText = "Speichern ...";

        [Inject]
        /// <summary>
        /// gRPC client to access the Jaldafen backend services
        /// </summary>
        public OfosGrpcService.OfosGrpcServiceClient _JaldafenServiceClient { get; set; }

        public JaldafenComponentBase(string componentname)
        {
            PageName = componentname;
        }
        /// <summary>
        /// Registers the MenuRefreshEventHandler to refresh the menu when the login status changes
        /// calls the OnJaldafenInitialized method in derived pages which can be overridden to perform additional initialization.
        /// So dont override this method in derived pages, but OnJaldafenInitialized instead.
        /// </summary>
        protected override void OnInitialized()
        {
            _AppDataManager.OnChanged -= MenuRefreshEventHandler;
            _AppDataManager.OnChanged += MenuRefreshEventHandler;
            OnJaldafenInitialized();
            SetAbmeldenText();
        }
        /// <summary>
        /// Virtual method to initialize the page. Can be overridden in derived pages.
        /// </summary>
        protected virtual void OnJaldafenInitialized()
        {
        }
        /// <summary>
        /// Unregisters the MenuRefreshEventHandler
        /// </summary>
        public void Dispose()
        {
            _AppDataManager.OnChanged -= MenuRefreshEventHandler;
        }
        /// <summary>
        /// Event handler to refresh the menu when the login status changes
        /// </summary>
        protected void MenuRefreshEventHandler()
        {
            _ = InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Show an error message in the error popup
        /// </summary>
        /// <param name="errorMsg"></param>
        protected void ShowError(string errorMsg)
        {
            Fehlertext = errorMsg;
            PopupVisible = true;
            StateHasChanged();
        }
        /// <summary>
        /// Event handler for the Login/Abmelden button. 
        /// </summary>
        /// <remarks>
        /// If logged out shows the login dialog.
        /// If logged in clears the user data.
        /// </remarks>
        /// <param name="args"></param>
        protected void OnLoginClicked(MouseEventArgs args)
        {
            if (!_AppDataManager.Angemeldet)
            {
                LoginVisible = true;
            }
            else
            {
                ClearUser();
                LoginVisible = false;
                LoginWasClicked();
                StateHasChanged();
            }
        }
        /// <summary>
        /// Event handler for the Register button. opens the registration page.
        /// </summary>
        /// <param name="args"></param>
        protected void OnRegisterClicked(MouseEventArgs args)
        {
            if (!_AppDataManager.Angemeldet)
            {
                _NavigationManager.NavigateTo($"/Anmeldung");
            }
            
        }
        /// <summary>
        /// Clear sensitive user data from the application state
        /// </summary>
        private void ClearUser()
        {
            _AppDataManager.Angemeldet = false;
            _AppDataManager.ActualLogin = string.Empty;
            _AppDataManager.ActualPassword = string.Empty;
            _AppDataManager.C7Token = string.Empty;
            _AppDataManager.ActualUserId = 0;

            _AppDataManager.UserVorname = string.Empty;
            _AppDataManager.UserNachname = string.Empty;
            _AppDataManager.UserTelefon = string.Empty;
            _AppDataManager.UserMobile = string.Empty;
            _AppDataManager.SelectedSprache = new C7Sprache() { Id = "de-CH", Bezeichnung = "Deutsch Schweiz" };
            _AppDataManager.UserActive = true;
            _AppDataManager.UserKunde = false;
            _AppDataManager.UserSachbearbeiter = false;
            _AppDataManager.UserAdministrator = false;
            _AppDataManager.UserKundeId = string.Empty;
            _AppDataManager.Kundengruppe = string.Empty;
            _AppDataManager.KundenName = string.Empty;
            _AppDataManager.HelloMsg = string.Empty;
            _AppDataManager.Warenkorb = new List<Shared.BOS.OFBestellungGUI>();
        }
        /// <summary>
        /// Triggers the Login/Abmelden action when enter or space is pressed
        /// </summary>
        /// <param name="args"></param>
        protected void OnLoginPressed(KeyboardEventArgs args)
        {
            if(args.Key == "Enter" || args.Key == " ")
            {
                OnLoginClicked(new MouseEventArgs());
            }
        }

        protected async void OnLoginOKClick(MouseEventArgs args)
        {
            var anmeldung = await UserAnmelden(LoginDialog.LoginData.Login, LoginDialog.LoginData.Password);
            if (!anmeldung)
                LoginDialog.SetErrorMessage(Helper.Translator.Translate(PageName, "LOGIN_FAILED", "Zugriff verweigert!"));
            else
                LoginVisible = false;
            
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Virtual method to handle the login event. Can be overridden in derived pages.
        /// sets the menu labels based on the login status, navigates to the landing page if not logged in and refreshes the UI.
        /// </summary>
        protected virtual void LoginWasClicked()
        {
            SetAbmeldenText();
            if (!_AppDataManager.Angemeldet)
            {
                _NavigationManager.NavigateTo("/LandingPage");
            }

            StateHasChanged();
        }
        /// <summary>
        /// Sets the login button text based on the login status, and toggles the menu visibility if it is currently open.
        /// </summary>
        protected virtual void SetAbmeldenText()
        {
            if(_AppDataManager.Angemeldet)
            {
                LoginButtonText = Helper.Translator.Translate(PageName, "HEADBT_LOGI1", "Abmelden");
            }
            else
            {
                if (_ViewOption.MenuVisible)
                    _ViewOption.Toggle();

                LoginButtonText = Helper.Translator.Translate(PageName, "HEADBT_LOGI", "Anmelden");
            }
        }
        /// <summary>
        /// Closes the login dialog without logging in
        /// </summary>
        /// <param name="args"></param>
        protected void OnLoginCancelClick(MouseEventArgs args)
        {
            LoginVisible = false;
        }

        private async Task<bool> UserAnmelden(string login, string password)
        {
            bool ritorno = true;
            LoginRequest req = new LoginRequest() { Login = login, Password = password };

            try
            {
                LoginResponse response = await _JaldafenServiceClient.LoginToServerAsync(req);
                if (response.Success && response.Token != "00000000-0000-0000-0000-000000000000")
                {
                    ShowSpinner = false;
                    _AppDataManager.Angemeldet = true;
                    _AppDataManager.ActualLogin = login;
                    _AppDataManager.ActualPassword = password;
                    _AppDataManager.C7Token = response.Token;
                    _AppDataManager.ActualUserId = response.UserId;

                    _AppDataManager.UserVorname = response.Vorname;
                    _AppDataManager.UserNachname = response.Name;
                    _AppDataManager.UserTelefon = response.Telefon;
                    _AppDataManager.UserMobile = response.Mobile;
                    _AppDataManager.SelectedSprache = response.Sprache;
                    _AppDataManager.UserActive = response.Active;
                    _AppDataManager.UserKunde = response.Kunde;
                    _AppDataManager.UserSachbearbeiter = response.Sachbearbeiter;
                    _AppDataManager.UserAdministrator = response.Administrator;
                    _AppDataManager.SelectedSprache = response.Sprache;
                    _AppDataManager.UserKundeId = response.KundeId;
                    _AppDataManager.Kundengruppe = response.Kundengruppe;
                    _AppDataManager.KundenName = response.KundenName;

                    if (string.IsNullOrEmpty(response.HelloMsg))
                        _AppDataManager.HelloMsg = string.Format(Helper.Translator.Translate(PageName, "HELLO_LMSG", "Guten Tag {0} {1} ({2})."), _AppDataManager.UserVorname, _AppDataManager.UserNachname, _AppDataManager.KundenName);
                    else
                        _AppDataManager.HelloMsg = response.HelloMsg;

                    //Load the translations for the user's language
                    await GetTranslations();
                    //fills the caches with data for the user and previously read the translations
                    await FillCaches();
                    //customer specific caches are only loaded when logged in as a customer
                    if (response.Kunde)
                        await FillKundenCaches(response.KundeId);

                    if (!_ViewOption.MenuVisible)
                        _ViewOption.Toggle();

                    LoginVisible = false;
                }
                else
                {
                    ritorno = false;
                    ClearUser();
                }
                LoginWasClicked();
            }
            catch (Exception er)
            {
                ritorno = false;
                ShowError(er.Message);
            }

            return ritorno;
        }
        /// <summary>
        /// Retrieves the translations for the user's selected language and stores them in the Translator helper class. 
        /// Handles any errors that occur during the process and updates the UI accordingly.
        /// </summary>
        protected async Task GetTranslations()
        {
            try
            {
                var req = new TranslationReadRequest
                {
                    Token = _AppDataManager.C7Token,
                    SprachCode = _AppDataManager.SelectedSprache.Id,
                };

                var response = await _JaldafenServiceClient.ReadTranslationsAsync(req);
                if (response.Success)
                {
                    Helper.Translator.Translations = new List<C7TranslationEntry>();
                    foreach (var item in response.Translations)
                    {
                        Helper.Translator.Translations.Add(item);
                    }
                    //Per refrsh delle grid
                    _AppDataManager.NotifyDataChanged();
                }
                else
                {
                    Fehlertext = response.Message;
                }
            }
            catch (Exception er)
            {
                Fehlertext = er.Message;
            }
        }
        /// <summary>
        /// Fetches cached data (Tax rates, customer groups, article groups, SMTP settings) from the server and stores it in the application state. 
        /// Handles any errors that occur during the process and updates the UI accordingly.
        /// </summary>
        protected async Task FillCaches()
        {
            try
            {
                var req = new ReadCachedDataRequest
                {
                    Token = _AppDataManager.C7Token,
                    SprachCode = _AppDataManager.SelectedSprache.Id,
                };

                var response = await _JaldafenServiceClient.ReadCachedDataAsync(req);
                if (response.Success)
                {
                    //Simple, until translation is ready
                    _AppDataManager.SteuerCodes = response.SteuerSimpleCodes.ToList();
                    //Steuer saetze are needed for cacluclation of articles
                    Shared.BOS.OFSteuerSatzGUI steuerSatzGUI = new();
                    _AppDataManager.SteuerSaetze = new();
                    foreach (var item in response.SteuerCodes)
                    {
                        _AppDataManager.SteuerSaetze.Add(steuerSatzGUI.ConvertToGUI(item));
                    }
                    _AppDataManager.Kundengruppen = response.KundenGruppen.ToList();
                    _AppDataManager.Artikelgruppen = response.ArtikelGruppen.ToList();
                    _AppDataManager.SmtpHost = response.Settings.SmtpHost;
                    _AppDataManager.SmtpPort = response.Settings.SmtpPort;
                    _AppDataManager.MailSsl = response.Settings.MailSsl;
                    _AppDataManager.MailPassword = response.Settings.MailPassword;
                    _AppDataManager.EmailSender = response.Settings.EmailSender;
                    _AppDataManager.SenderFriendlyname = response.Settings.SenderFriendlyname;
                }
                else
                {
                    ShowError(response.Message);
                }
            }
            catch (Exception er)
            {
                ShowError(er.Message);
            }
        }
        /// <summary>
        /// Fetches cached data specific to the logged-in customer (Discounts and Article-Groups allowed) from the server and stores it in the application state. 
        /// Handles any errors that occur during the process and updates the UI accordingly.
        /// </summary>
        protected async Task FillKundenCaches(string kunde_id)
        {
            try
            {
                var req = new ReadKundenCachedDataRequest
                {
                    Token = _AppDataManager.C7Token,
                    SprachCode = _AppDataManager.SelectedSprache.Id,
                };

                var response = await _JaldafenServiceClient.ReadKundenCachedDataAsync(req);
                if (response.Success)
                {
                    Shared.BOS.OFRabattGUI rabattGUI = new();
                    _AppDataManager.KundenRabatte = new();
                    foreach (var item in response.Rabatte)
                    {
                        _AppDataManager.KundenRabatte.Add(rabattGUI.ConvertToGUI(item));
                    }
                    _AppDataManager.KundenArtikelGruppen.Clear();
                    _AppDataManager.KundenArtikelGruppen.AddRange(response.ArtikelGruppen.ToList());
                }
                else
                {
                    Fehlertext = response.Message;
                }
            }
            catch (Exception er)
            {
                Fehlertext = er.Message;
            }
        }
    }

}
