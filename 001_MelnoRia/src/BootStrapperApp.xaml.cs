/*
 * Hosts the Prism application that builds the root page, loads server-side settings at launch, and
 * routes launch options, update checks and the hardware back button. Prism registers navigation
 * types in RegisterTypes and then runs OnInitialized. OnInitialized points the web-page resources
 * at the configured server, starts the token, retail-settings, version and sector checks without
 * awaiting them, queues the resource downloads on the thread pool, and ends by installing the
 * master-detail root through loadHome. OnStart and OnResume both call checkLaunchFlag, which acts
 * on UserManager's LaunchOption and then clears it. Two of the page-type lists are shared state
 * that OnBackPressed and CheckNavigationPage read to choose between popping a page and going home.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Acr.UserDialogs;
using MelnoRia.Views;
using NavigationListPage = MelnoRia.Views.PageViews.NavigationListPage;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Services.GoConstants;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Views;
using Quabevik.MelnoRia.Views.Pages;
using Quabevik.MelnoRia.ViewModels.Utilities;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Prism;
using Prism.Ioc;
using Prism.Unity;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Mobile;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Rg.Plugins.Popup.Extensions;
using GAResourceType = MelnoRia.Services.Models.ResourceSettingType;
using TaskExtensions = MelnoRia.Services.DllCode.ViewAbstractions.Extensions.TaskExtensions;


namespace MelnoRia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BootStrapperApp : PrismApplication
    {
        /// <summary>
        /// Reads the "AppName" entry from the current application's resources. It is null when
        /// there is no current application, no resource dictionary or no such key, and the cast
        /// throws if the entry holds something other than a string.
        /// </summary>
        public static string AppName
        {
            get
            {
                object name = null;
                Application.Current?.Resources?.TryGetValue("AppName", out name);
                return (string)name;
            }
        }
        private readonly List<Type> _paymentPageTypes = new List<Type>
            {
                typeof(Quabevik.MelnoRia.Views.Pages.HomePage),
                typeof(Quabevik.MelnoRia.Views.Pages.ItineraryPage)
            };
        /// <summary>
        /// Pages that a back press does not pop. OnBackPressed runs the home command from them
        /// instead, and CheckNavigationPage tests membership in this list by exact type.
        /// </summary>
        private readonly List<Type> _navigationPageTypes = new List<Type>
            {
                typeof(Quabevik.MelnoRia.Views.Pages.BoardingPassPage),
                typeof(Quabevik.MelnoRia.Views.Pages.FlightSchedulePage),
                typeof(JourneysPage),
            };
        /// <summary>
        /// Pages from which a back press also runs the home command. FlightSchedulePage and
        /// JourneysPage appear both here and in the navigation list, so the Union in OnBackPressed
        /// is what keeps them from being counted twice.
        /// </summary>
        private readonly List<Type> _NoPopPageTypes = new List<Type>
        {
                typeof(Quabevik.MelnoRia.Views.Pages.SearchPage),
                typeof(Quabevik.MelnoRia.Views.Pages.FlightStatusPage),
                typeof(Quabevik.MelnoRia.Views.Pages.FlightSchedulePage),
                typeof(Quabevik.MelnoRia.Views.Pages.ContactUsPage),
                typeof(LoginPage),
                typeof(JourneysPage),
                typeof(BookingRetrievalPage),
                typeof(Quabevik.MelnoRia.Views.MyProfilePage),
                typeof(Quabevik.MelnoRia.Views.Pages.ForgotPasswordPage),
                typeof(RegisterPage)

        };
        private readonly List<Type> _ProfilePageTypes = new List<Type>
        {
                typeof(MyOffersPage),
                typeof(SeatPreferencePage),
                typeof(TravelDocumentPage),
                typeof(Quabevik.MelnoRia.Views.ChangePasswordPage),
                typeof(FutureTripsPage),
                typeof(PastTripsPage),
        };

        /*
        * The Xamarin Forms XAML Previewer in Visual Studio uses System.Activator.CreateInstance.
        * This imposes a limitation in which the App class must have a default constructor.
        * App(IPlatformInitializer initializer = null) cannot be handled by the Activator.
        */
        public BootStrapperApp() : this(null) { }

        /// <summary>
        /// Prism's base constructor takes the platform initializer, which may be null, and goes on
        /// to call RegisterTypes and then OnInitialized, so both have run before OnStart.
        /// </summary>
        public BootStrapperApp(IPlatformInitializer initializer = null) : base(initializer) { }

        #region Initialize
        /// <summary>
        /// Static setup of the dependency and view locators. ViewLocator.Init is called again, with
        /// Prism's container, from RegisterTypes.
        /// </summary>
        public static void Init()
        {
            DependencyServiceLocator.Init();
            ViewLocator.Init();
        }

        protected override void OnStart()
        {
            base.OnStart();

            // Startup is async void, so it returns at its first await and checkLaunchFlag runs
            // without waiting for the geolocation settings request.
            Startup();
            checkLaunchFlag();
        }

        protected override void OnResume()
        {
            // The pending launch option is handled before Prism's own resume logic, and it is
            // handled on every return to the foreground, not only at cold start.
            checkLaunchFlag();

            base.OnResume();
        }
        #endregion

        #region loginh
        private void loadHome()
        {
            // The detail starts as an empty placeholder Page until the home command runs.
            // checkLaunchFlag, OnBackPressed and CheckUpdateVersion all cast MainPage to a
            // master-detail type, so it has to stay one.
            MainPage = new MasterDetailRootPage(new Quabevik.MelnoRia.Views.Pages.MenuPage(), new Page());
            Commands.NavigateHomeCommand.Execute(null);
        }
        private bool shouldRestoreLogin()
        {
            // True only when offline credentials are stored. OnInitialized passes this on so that
            // the member profile is fetched only in that case.
            if (UserManager.Instance.IsOfflineCredentialsAvailable())
                return true;
            return false;
        }




        /// <summary>
        /// Async void, so callers resume at its first await. The option is set to null only after
        /// the matched case, including its awaits, has finished. A null or unrecognised option
        /// matches no case and is simply cleared.
        /// </summary>
        public async void checkLaunchFlag()
        {
            switch (UserManager.Instance.LaunchOption)
            {


                case "ResetPasswordFlag":
                    // Only the top modal, if there is one, is dismissed before the change-password
                    // page is pushed as a new modal.
                    if (MainPage.Navigation.ModalStack.Count > 0)
                    {
                        await MainPage.Navigation.PopModalAsync();
                    }
                    await MainPage.Navigation.PushModalAsync(new BaseNavigationPage(new Quabevik.MelnoRia.Views.ChangePasswordPage(), true, true));
                    break;

                case "RetrieveBoardingPass":
                    if (MainPage.Navigation.ModalStack.Count > 0)
                    {
                        await MainPage.Navigation.PopModalAsync();
                    }
                    // The loading dialog is hidden on both the failure and the success branch
                    // before a toast or a page is shown.
                    UserDialogsManager.Instance.ShowLoadingDialog("Loading");
                    var result = await ((GoBookingService)MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ.BookingService.Instance).RetrieveBookingAndBoardingPasses();
                    // On failure an error toast takes the place of the navigation. The break still
                    // falls through to the line that clears the launch option.
                    if (!result.DidSucceed)
                    {
                        IResources resources = DependencyService.Get<IResources>();
                        var toast = new MelnoRia.Services.DllCode.MobileServices.Models.Toast { Description = resources.GetString("BoardingPassNotAvailableMsg"), Type = Plugin.Toasts.ToastNotificationType.Error };
                        ToastManager.Instance.ShowToast(toast);
                        UserDialogsManager.Instance.HideLoadingDialog();
                        break;
                    }
                    else
                    {
                        UserDialogsManager.Instance.HideLoadingDialog();
                        // The boarding pass page goes onto the Detail stack, which is the same
                        // stack that OnBackPressed inspects.
                        await ((MasterDetailPage)MainPage).Detail.Navigation.PushAsync(new Quabevik.MelnoRia.Views.Pages.BoardingPassPage());
                    }
                    break;

                // These three host names all open the flight search, with IsDeeplink set before
                // the search command runs.
                case "book.carrier.example":
                case "carrier.example":
                case "book.carrier-legacy.example":
                    Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.IsDeeplink = true;
                    GoCommands.NavigateFlightSearch.Execute(null);
                    break;

            }
            UserManager.Instance.LaunchOption = null;
        }
        #endregion


        /// <summary>
        /// Fetches the app's reference data one call after another, so each request finishes before
        /// the next one starts, and an exception from any of them skips the rest. The location
        /// update and the member-profile request are fired off without waiting. The profile is
        /// requested only when getMemberProfile is true.
        /// </summary>
        private async void loadAppResourcesFromNetwork(bool getMemberProfile = false)
        {
            Task.Run(() => LocationManager.Instance.UpdateLocation(false)).Forget();
            var _goResourceService = DependencyService.Get<Quabevik.MelnoRia.Services.Interfaces.IGoResourceService>();
            GoHelper.FetchIP();
            await _goResourceService.GetCurrencyPreference();
            await _goResourceService.GetFareCode();
            await _goResourceService.FetchStates();
            await _goResourceService.GetISDCode();
            await _goResourceService.GetNetBankList();
            await _goResourceService.GetMacList();
            await _goResourceService.GetPaymentGateways();
            await _goResourceService.GetBookingSettings();
            if (getMemberProfile)
            {
                Task.Run(() => UserManagerService.Instance.GetMemberProfile()).Forget();
            }
            // Passenger limits come from a different service and are fetched last, after every
            // resource call above has completed.
            await ResourceService.Instance.GetPassengerLimits();
        }
        protected override void OnInitialized()
        {
            // Checked before InitializeComponent and the rest of startup, then passed to
            // loadAppResourcesFromNetwork as its getMemberProfile flag.
            var shouldAttemptRestore = shouldRestoreLogin();
            InitializeComponent();
            // The web pages the app opens are on the server that Urls.ServerAddress names.
            var webServer = new Uri(Urls.ServerAddress);
            Resources["ResponsiveWebScheme"] = Resources["ResponsiveWebSchemeRelease"] = webServer.Scheme + "://";
            Resources["ResponsiveWebHost"] = Resources["ResponsiveWebHostRelease"] = webServer.Authority;
            // Each listed resource holds a path that is resolved against the server. A relative
            // value is joined to the server address, while a value that is already an absolute URI
            // is kept unchanged.
            foreach (var page in new[] { "InFlightUrl", "AirSewaUrl", "PrivacyPolicy", "TermsAndConditionsUrlRegister", "InternationalSimCardUrl", "AddExperienceUrl", "AddPreCovidUrl" })
                Resources[page] = new Uri(webServer, (string)Resources[page]).ToString();
            try
            {
                // Not awaited, so startup goes on without a token. The catch below only sees
                // synchronous exceptions from these calls, not failures inside this task. Started here,
                // not on the thread pool, so a request of OnStart's (the check-in link's) shares this token.
                TokenManager.Instance.CreateNewToken();
                // These three are async void, so each one returns at its first await and reports
                // its own errors. CheckUpdateSectors contains no await and finishes synchronously
                // once its work is queued.
                CheckGrayOption();
                CheckUpdateVersion();
                CheckUpdateSectors();
            }

            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }
            // Queued on the thread pool so that the downloads do not hold up the building of the
            // root page below.
            Task.Run(() => loadAppResourcesFromNetwork(shouldAttemptRestore)).Forget();
            BindingContext = new AppViewModel();
            // Records the id of the thread that runs OnInitialized for ThreadHelper.
            ThreadHelper.Initialize(Environment.CurrentManagedThreadId);
            // The navigation service is set on NavigableViewModel before loadHome runs the home
            // command.
            NavigableViewModel.NavigationService = CreateNavigationService();

            loadHome();
        }

        //In this method all views are register for navigation purpose. View cant get access from container without register.
        protected override void RegisterTypes(IContainerRegistry container)
        {
            // The geolocator and dialog plugins are registered as their existing instances, so
            // every resolve gets the same object. The app's services, resources and pages are
            // registered by ViewLocator.Init below and by Init before the app is created.
            container
                .RegisterForNavigation<NavigationPage>()
                .RegisterForNavigation<NavigationPageView>()
                .RegisterForNavigation<NavigationListPage>()

                .RegisterPopupNavigationService()

                .RegisterInstance(typeof(IGeolocator), CrossGeolocator.Current)
                .RegisterInstance(typeof(IUserDialogs), UserDialogs.Instance)
                ;
            // Uses Prism's container rather than the registry passed in, and runs after the
            // registrations above.
            ViewLocator.Init(Container);
        }

        /// <summary>
        /// Uses the Sector level of the NaturalCategoryResources to determine if the
        /// Categorydata and SubCategory Data are current and download new images
        /// </summary>
        private async void CheckUpdateSectors()
        {
            try
            {
                var _goResourceService = DependencyService.Get<IGoResourceService>();
                // listOfUrls for Current Resources
                var urls = GoUrls.GetSectorResourceUrls;

                // The sector URLs come first, and the general resource URLs are appended after
                // them in the same list.
                urls.AddRange(GoUrls.GetResourceUrls);
                // The update runs on the thread pool and is not awaited. The catch below therefore
                // sees only errors thrown while building the list or starting the task, and
                // failures inside UpdateSectors do not reach it.
                TaskExtensions.Forget(Task.Run(() => _goResourceService.UpdateSectors(urls)));
            }
            catch (Exception ex)
            {
                // This is an async void method with no caller awaiting it, so errors must be
                // caught and reported here.
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Loads the retail settings, which carry the gray-app option that the home page and the
        /// update popup read.
        /// </summary>
        private async void CheckGrayOption()
        {
            try
            {
                // Unlike in CheckUpdateSectors, the request is awaited inside the try, so
                // exceptions it raises while running reach the catch.
                await DependencyService.Get<IGoResourceService>().GetGoResourceSettings(GAResourceType.RetailSettings);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        private async void Startup()
        {
            try
            {
                var _goResourceService = DependencyService.Get<IGoResourceService>();
                // A null or failed result skips only the log line. The start event below is
                // tracked either way unless the request throws.
                var geoSettingResult = await _goResourceService.GetGoResourceSettings(GAResourceType.GeolocationItemData);
                if (geoSettingResult?.DidSucceed == true)
                {
                    MobileCenterLog.Info(GoConstants.AppCenterTag, "GeoLocationDatas Found At Runtime 1 of 2");
                }

                MobileCenterLog.TrackEvent("Started the Application Version ", VersionTracking.CurrentVersion);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        public async Task RetrieveLocation()
        {
            var locator = CrossGeolocator.Current;
            // When geolocation is enabled, the currency comes from the device's coordinates. When
            // it is off, the lookup falls back to the device IP with zero coordinates.
            locator.DesiredAccuracy = 20;
            if (locator.IsGeolocationEnabled)
            {
                try
                {
                    // Errors from the position request or from the coordinate lookup are reported
                    // to App Center and not rethrown.
                    var position = await locator.GetPositionAsync(10000);
                    var currencyCode = await Xamarin.Forms.DependencyService.Get<IGoResourceService>().GetGeoCurrency(position.Latitude, position.Longitude, null);
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }
            else
            {
                var ipAddress = Xamarin.Forms.DependencyService.Get<IIPAddressManager>().GetIPAddress();
                var currencyCode = await Xamarin.Forms.DependencyService.Get<IGoResourceService>().GetGeoCurrency(0, 0, ipAddress);
            }
        }

        /// <summary>
        /// method to hadler backpressed method for both android and IOS device.
        /// </summary>
        /// <returns></returns>
        protected virtual bool OnBackPressed()
        {

            try
            {
                // Both reads take the top of the Detail stack before anything is popped, so the
                // loop below tests the page that was showing when back was pressed. An empty
                // stack, or a MainPage that is not a MasterDetailRootPage, throws, and the empty
                // catch turns that into a plain true.
                var detailPage = ((MasterDetailRootPage)Application.Current.MainPage).Detail.Navigation.NavigationStack.Last();
                var detailPageType = detailPage.GetType();

                var detailPage1 = ((MasterDetailRootPage)Application.Current.MainPage).Detail.Navigation.NavigationStack.Last();

                // On the home page, back asks whether to exit. Only Android is closed, through
                // IAndroidMethods; on other platforms, confirming does nothing further.
                if (typeof(HomePage) == detailPageType)
                {
                    Device.BeginInvokeOnMainThread(
                        async () =>
                        {
                            Acr.UserDialogs.ConfirmConfig config = new ConfirmConfig();
                            config.Title = "EXIT";
                            config.Message = "Are you sure you want to exit?";
                            config.OkText = "Exit";
                            config.CancelText = "No";
                            bool exitApp = await Acr.UserDialogs.UserDialogs.Instance.ConfirmAsync(config);
                            if (exitApp)
                            {
                                if (Device.RuntimePlatform == Device.Android)
                                {
                                    DependencyService.Get<Quabevik.MelnoRia.Views.Converter.IAndroidMethods>().CloseApp();

                                }
                            }

                        });


                }

                else
                {
                    // While the contact-details popup is open, back returns at once, without
                    // popping a page or going home.
                    if (Quabevik.MelnoRia.Services.Models.ContactDetailsForPopup.Instance?.PopupOpened ?? false)
                    {
                        return true;
                    }
                    // Worked cases: MyOffersPage is in neither list, so it is only popped.
                    // SearchPage is popped, and the loop below also runs the home command.
                    // BoardingPassPage is not popped, and only the home command runs.
                    if (!CheckNavigationPage(detailPageType))
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await ((MasterDetailRootPage)Application.Current.MainPage).Detail.Navigation.PopAsync();
                        });
                    }
                }

                // Union drops the types that are listed twice, and only one type can match the
                // page, so the home command runs at most once per press.
                foreach (Type item1 in _NoPopPageTypes.Union(_navigationPageTypes))
                {
                    if (item1 == detailPage1.GetType())
                    {
                        Commands.NavigateHomeCommand.Execute(null);
                    }
                }
            }
            catch { }
            // Every path, including a swallowed exception, returns true.
            return true;
        }

        #region Navigation Page Handlers

        /// <summary>
        /// method to check type of passesd page based on navigation pages
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public bool CheckNavigationPage(Type page)
        {
            // Exact type comparison: a subclass of a listed page does not match, and a null type
            // returns false.
            foreach (var t in _navigationPageTypes)
            {
                if (t == page)
                {
                    return true;
                }
            }
            return false;
        }


        public bool HandleBackButton()
        {
            // Goes through the virtual OnBackPressed, so an override in a subclass is the one that
            // runs.
            return OnBackPressed();

        }

        /// <summary>
        /// Async void and started from OnInitialized without being awaited. A null or failed
        /// version response leaves the popup flags untouched.
        /// </summary>
        public async void CheckUpdateVersion()
        {
            try
            {
                var _goResourceService = DependencyService.Get<IGoResourceService>();

                Result<GoApiVersion> result = await _goResourceService.GetApiVersioning();

                if (result?.DidSucceed == true)
                {
                    GoApiVersion goApiVersion = result.ResponseObject;
                    if (goApiVersion != null)
                    {
                        // Each platform's critical-build flag forces a mandatory update on that platform only.
                        if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android && goApiVersion?.androidCriticalBuild == true)
                        {
                            Quabevik.MelnoRia.Services.Helpers.GoHelper.ShowUpdatePopup = true;
                            Quabevik.MelnoRia.Services.Helpers.GoHelper.CriticalUpdatePopup = true;
                        }
                        else if (Xamarin.Forms.Device.RuntimePlatform != Xamarin.Forms.Device.Android && goApiVersion?.iosCriticalBuild == true)
                        {
                            Quabevik.MelnoRia.Services.Helpers.GoHelper.ShowUpdatePopup = true;
                            Quabevik.MelnoRia.Services.Helpers.GoHelper.CriticalUpdatePopup = true;
                        }
                        else
                        {
                            try
                            {
                                // Example: with build 40, minimum 42 and build number 45, 40 < 42
                                // gives the mandatory popup. Build 43 gets the optional popup, and
                                // 45 or above gets none. A build string that is not a number
                                // throws; the error is reported and the method ends with no popup.
                                long currentBuild = Convert.ToInt64(VersionTracking.CurrentBuild);
                                long minVersion = Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android ? goApiVersion.androidMinimumVersion : goApiVersion.iosMinimumVersion;
                                long criticalMinimumVersion = Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android ? goApiVersion.androidBuildNumber : goApiVersion.iosBuildNumber;
                                if (currentBuild < minVersion)
                                {
                                    //Show Mandatory popup  
                                    Quabevik.MelnoRia.Services.Helpers.GoHelper.ShowUpdatePopup = true;
                                    Quabevik.MelnoRia.Services.Helpers.GoHelper.CriticalUpdatePopup = true;
                                }
                                else if (currentBuild < criticalMinimumVersion)
                                {
                                    //Show non madatory popup  
                                    Quabevik.MelnoRia.Services.Helpers.GoHelper.ShowUpdatePopup = true;
                                    Quabevik.MelnoRia.Services.Helpers.GoHelper.CriticalUpdatePopup = false;
                                }
                                else
                                {
                                    Quabevik.MelnoRia.Services.Helpers.GoHelper.ShowUpdatePopup = false;
                                    Quabevik.MelnoRia.Services.Helpers.GoHelper.CriticalUpdatePopup = false;
                                }
                            }
                            catch (Exception ex)
                            {
                                GoAppCenter.Instance.SendException(ex);
                                return;
                            }
                        }

                        if (Quabevik.MelnoRia.Services.Helpers.GoHelper.ShowUpdatePopup)
                        {
                            // The popup is pushed only while GoHelper.ShowPopup is true, and that
                            // flag is cleared first. Repeat runs therefore do not push it again
                            // unless something sets ShowPopup back to true.
                            if (Quabevik.MelnoRia.Services.Helpers.GoHelper.ShowPopup)
                            {
                                Quabevik.MelnoRia.Services.Helpers.GoHelper.ShowPopup = false;
                                GoResourceManager.GoInstance.GrayAPPInstance.IsMandatoryPopupShowed = true;
                                var page = new Quabevik.MelnoRia.Views.Pages.UpdatePopUpPage(Quabevik.MelnoRia.Services.Helpers.GoHelper.CriticalUpdatePopup);
                                // Pushed as an animated Rg popup on the detail page's navigation,
                                // passing whether the update is critical.
                                await (((MasterDetailPage)Application.Current.MainPage).Detail).Navigation.PushPopupAsync(page,true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
        #endregion
    }
}
