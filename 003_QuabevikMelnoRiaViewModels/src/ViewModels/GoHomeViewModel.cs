/*
 * Home-screen view model that extends a shared home view model: it picks a festive or default
 * background, wires the navigation commands and shows update and grey-mode popups. Init resolves
 * the resource service, sets the commands, runs DetermineMessage and analytics, and subscribes to
 * MessagingCenter booking messages that refresh Bookings and re-run DetermineMessage.
 * CheckUpdateVersion compares the running build with server versioning data to choose between an
 * optional and a forced update popup. Appearing marks the home page, may open the grey popup,
 * starts a silent booking fetch and animations, and resets promo data. Most methods catch their
 * exceptions and report them through GoAppCenter rather than letting them escape.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Views.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.Views.Pages;
using Prism.Commands;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Constants = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoHomeViewModel : global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.HomeViewModel, global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels.IHomeViewModel
    {
        /// <summary>
        /// Assigned only in Init, and CheckUpdateVersion dereferences it, so Init must run first;
        /// otherwise the null dereference is caught and reported and no update check happens.
        /// </summary>
        private IGoResourceService _goResourceService;
        /// <summary>
        /// Static and private, so it is shared by every instance and only this class writes it;
        /// once set to false after the first update popup, no later check in the same process
        /// pushes another one.
        /// </summary>
        private static bool ShowPopup = true;

        private bool _showUpdatePopup;

        /// <summary>
        /// True when the server data says this build needs updating; CheckUpdateVersion sets it
        /// together with CriticalUpdatePopup.
        /// </summary>
        public bool ShowUpdatePopup
        {
            get { return _showUpdatePopup; }
            set { SetObservableProperty(ref _showUpdatePopup, value); }
        }

        private bool _criticalUpdatePopup;
        /// <summary>
        /// Whether the update is forced; this value is passed to UpdatePopUpPage when the popup is
        /// pushed.
        /// </summary>
        public bool CriticalUpdatePopup
        {
            get { return _criticalUpdatePopup; }
            set { SetObservableProperty(ref _criticalUpdatePopup, value); }
        }
        /// <summary>
        /// Either a bundled image file name or a remote URL, chosen by DetermineMessage.
        /// </summary>
        private string _BGImage;
        public string BGImage
        {
            get { return _BGImage; }
            set { SetObservableProperty(ref _BGImage, value); }
        }
        /// <summary>
        /// Starts at the brand color, and the override makes the base class's PageColor binding
        /// read this backing field.
        /// </summary>
        private Xamarin.Forms.Color _PageColor = GoHelper.BrandColor;
        public override Xamarin.Forms.Color PageColor
        {
            get { return _PageColor; }
            set { SetObservableProperty(ref _PageColor, value); }
        }

        public ICommand ProceedToFlightScheduleCommand { get; private set; }

        /// <summary>
        /// Clears the sub-banner text, then picks the background image. A festival effect applies
        /// only when it is enabled and today lies between Start and End by date, both ends
        /// included; for example, with Start on the 1st and End on the 3rd, the 3rd still
        /// qualifies. Every other path falls back to page.png.
        /// </summary>
        protected override void DetermineMessage()
        {
            SubBannerMessage = string.Empty;
            
            try
            {
                var festivalEffect = GoResourceManager.GoInstance?.FestivalEffects ?? null;
                DateTime today = DateTime.Now.Date;
                if ((festivalEffect != null && festivalEffect?.Enable == true) && festivalEffect.Start.Date <= today && today <= festivalEffect.End.Date)
                {
                    // The effect type is matched to the enum names case-insensitively by
                    // lower-casing both sides, so "SNOW" and "snow" both select Snow.gif; unknown
                    // types use page.png.
                    if (festivalEffect.EffectType.ToLower() == global::MelnoRia.Services.Models.FestiveEffects.Diwali.ToString().ToLower())
                    {
                        BGImage = "Dushhera.gif";
                    }
                    else if (festivalEffect.EffectType.ToLower() == global::MelnoRia.Services.Models.FestiveEffects.Snow.ToString().ToLower())
                    {
                        BGImage = "Snow.gif";
                    }
                    else if (festivalEffect.EffectType.ToLower() == global::MelnoRia.Services.Models.FestiveEffects.Anniversary.ToString().ToLower())
                    {
                        BGImage = "Anniversary.gif";
                    }
                    else if (festivalEffect.EffectType.ToLower() == global::MelnoRia.Services.Models.FestiveEffects.URL.ToString().ToLower())
                    {
                        // A URL effect uses the configured URL as the background, or page.png when
                        // the URL is null or empty.
                        if (!string.IsNullOrEmpty(festivalEffect?.URL))
                        {
                            BGImage = festivalEffect.URL;
                        }
                        else
                        {
                            BGImage = "page.png";
                        }
                    }
                    else
                    {
                        BGImage = "page.png";
                    }
                }
                else
                {
                    BGImage = "page.png";
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a null EffectType, still leaves a usable default background
                // before the error is reported.
                BGImage = "page.png";
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Being async void, callers cannot await it or see its exceptions; errors are caught and
        /// reported here instead.
        /// </summary>
        public override async void Init()
        {
            try
            {
                _goResourceService = DependencyService.Get<IGoResourceService>();

                // Records this launch in Xamarin.Essentials version tracking; CheckUpdateVersion
                // later reads VersionTracking.CurrentBuild.
                VersionTracking.Track();
                Title = GoHelper.GetResourceString("HomePageHeader");
                ProceedToFlightStatusCommand = Commands.NavigateFlightStatusCommand;
                LoggedIn = UserManager.Instance.IsLoggedIn;
                // Clears the pnr held on the shared request singleton each time the home page
                // initializes.
                Services.Models.HLOKRequest.Instance.pnr = string.Empty;

                ProceedToManageBookingCommand = Commands.NavigateManageBookingCommand;
                ProceedToMyBookingsCommand = Commands.NavigateMyBookingsCommand;
                ProceedToCheckInCommand = Commands.NavigateCheckInCommand;
                ProceedToFlightStatusCommand = Commands.NavigateFlightStatusCommand;
                ProceedToNextFlightCommand = new Command(() => NextFlight());
                ProceedToPreviousFlightCommand = new Command(() => PreviousFlight());
                ProceedToFlightScheduleCommand = new Command(() => FlightSchedulepagenav());

                UpdateToolbarText();
                SubscribeToMemberChangeEvents();
                DetermineMessage();
                HomepageSendNetCoreAnalytics();

                // Bookings are copied only when no fetch is in progress; after that, the
                // Bookings_Updated subscription below is the path that refreshes them.
                if (LoggedIn && !UserManager.Instance.IsFetchingBookings)
                {
                    Bookings = UserManager.Instance.Bookings;
                }
                MessagingCenter.Subscribe<UserManagerServiceHelper>(this, "Bookings_Updated", (x) =>
                {
                    Bookings = UserManager.Instance.Bookings;
                    DetermineMessage();
                });

                // MessagingCenter subscriptions are keyed by sender type, so the same message name
                // needs one subscription for CheckInServiceHelper and another for
                // UserManagerServiceHelper. Both await CheckForNewBookings before reading the
                // singleton's bookings.
                MessagingCenter.Subscribe<CheckInServiceHelper>(this, "Bookings_Refresh_Required", async (x) =>
                {
                    await CheckForNewBookings();
                    Bookings = UserManager.Instance.Bookings;
                    DetermineMessage();
                });

                MessagingCenter.Subscribe<UserManagerServiceHelper>(this, "Bookings_Refresh_Required", async (x) =>
                {
                    await CheckForNewBookings();
                    Bookings = UserManager.Instance.Bookings;
                    DetermineMessage();
                });
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Logs a book-flight event with an empty argument; AddMetric calls it.
        /// </summary>
        private void SendNetCoreAnalytics()
        {
            try
            {
                DependencyService.Get<INetCoreAnalytics>().BookFlight(string.Empty);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// A forced update is shown when the critical flag for the running platform is set.
        /// </summary>
        public async void CheckUpdateVersion()
        {
            try
            {
                // A failed or empty response leaves both popup flags unchanged and shows nothing.
                var data = await _goResourceService.GetApiVersioning();
                if (data?.DidSucceed == true)
                {
                    var GoApiVersion = data.ResponseObject;
                    if (GoApiVersion != null)
                    {
                        // A critical flag for the running platform forces the update without
                        // comparing build numbers.
                        if (Device.RuntimePlatform == Device.Android && GoApiVersion?.androidCriticalBuild == true)
                        {
                            ShowUpdatePopup = true;
                            CriticalUpdatePopup = true;
                        }
                        else if (Device.RuntimePlatform == Device.iOS && GoApiVersion?.iosCriticalBuild == true)
                        {
                            ShowUpdatePopup = true;
                            CriticalUpdatePopup = true;
                        }
                        else
                        {
                            try
                            {
                                // Example: build 120 with a minimum of 125 gives a forced update;
                                // with a minimum of 100 and a latest build of 130 it gives an
                                // optional one; build 130 or higher gives none. Any platform other
                                // than Android uses the iOS values. If the build string fails to
                                // parse, the error is reported and the method returns without a
                                // popup.
                                long buildnumber = Convert.ToInt64(VersionTracking.CurrentBuild);
                                if (buildnumber < (Device.RuntimePlatform == Device.Android ? GoApiVersion.androidMinimumVersion : GoApiVersion.iosMinimumVersion))
                                {
                                    ShowUpdatePopup = true;
                                    CriticalUpdatePopup = true;
                                }
                                else if (buildnumber < (Device.RuntimePlatform == Device.Android ? GoApiVersion.androidBuildNumber : GoApiVersion.iosBuildNumber))
                                {
                                    ShowUpdatePopup = true;
                                    CriticalUpdatePopup = false;
                                }
                                else
                                {
                                    ShowUpdatePopup = false;
                                    CriticalUpdatePopup = false;
                                }
                            }
                            catch (Exception ex)
                            {
                                GoAppCenter.Instance.SendException(ex);
                                return;
                            }
                        }

                        // The popup is pushed only when one is needed and no earlier check in this
                        // process has already shown it.
                        if (ShowUpdatePopup && ShowPopup)
                        {
                            ShowPopup = false;
                            var updatePopupPage = new UpdatePopUpPage(CriticalUpdatePopup);
                            // Assumes MainPage is a MasterDetailPage; if the cast fails, the outer
                            // catch reports it.
                            await ((MasterDetailPage)Xamarin.Forms.Application.Current.MainPage).Detail.Navigation.PushPopupAsync(updatePopupPage);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Pushes a new FlightSchedulePage onto the detail navigation stack. The command created in
        /// Init calls it without awaiting, so navigation errors are not observed there.
        /// </summary>
        public async System.Threading.Tasks.Task FlightSchedulepagenav()
        {
            await ((MasterDetailPage)Xamarin.Forms.Application.Current.MainPage).Detail.Navigation.PushAsync(new Quabevik.MelnoRia.Views.Pages.FlightSchedulePage());
        }

        #region FirstPage
        /// <summary>
        /// Sends the analytics event first, then asks the master-detail host, on the main thread,
        /// to navigate to the search view.
        /// </summary>
        public override void AddMetric()
        {
            SendNetCoreAnalytics();
            MessagingCenterWrapper.SendOnMainThread(new global::MelnoRia.Services.DllCode.MobileServices.Models.Message("NavigateTo_SearchView"), Constants.Topics.MASTERDETAIL);
        }
        #endregion
        /// <summary>
        /// Wraps the base unsubscribe so that an exception there is reported instead of thrown.
        /// </summary>
        public override void UnSubscribeToMemberNavigationEvents()
        {
            try
            {
                base.UnSubscribeToMemberNavigationEvents();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        private void HomepageSendNetCoreAnalytics()
        {
            try
            {
                // Uses the profile's first email address, or an empty string when any link in the
                // chain is null or the list is empty.
                var emailid = global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.UserManager.Instance.Profile?.Person?.EmailAddresses?.Items?.FirstOrDefault()?.EmailAddress ?? string.Empty;
                DependencyService.Get<INetCoreAnalytics>().HomePageNetCore(emailid);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        public override void Appearing()
        {
            try
            {
                // Accessed without null checks, so a missing instance throws here, is caught and
                // reported, and the rest of Appearing is skipped.
                GoResourceManager.GoInstance.GrayAPPInstance.IsHomePage = true;
                if (GoResourceManager.GoInstance?.GrayAPPInstance?.Enable ?? false)
                {
                    MessagingCenter.Send(this, "MenuColorUpdate");
                    // Open Gray Popup
                    if (!GoResourceManager.GoInstance.GrayAPPInstance.IsMandatoryPopupShowed && GoHelper.CheckNullString(GoResourceManager.GoInstance.GrayAPPInstance.PopupText))
                    {
                        if (!GoResourceManager.GoInstance.GrayAPPInstance.IsPopupShowed)
                        {
                            OpenGrayPopup();
                        }
                    }
                }
                View.UpdateUI();
                // Not awaited, so the page continues while bookings load in the background.
                UserManager.Instance.FetchBookings().ContinueWith((arg) => arg.Result); // Silent update
                // The Book a Flight button bounces only after the button-panel animation task
                // completes.
                View.AnimateButtonPanel().ContinueWith((d) => global::MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers.UIHelper.BounceViewComponent(View.BookAFlightButton));
                View.AnimateBanner().Forget();
                // Reset employee promo code
                GoResourceManager.GoInstance.EmployeePromo = new global::MelnoRia.Services.Models.EmployeePromoModel();
                PromotionCode = string.Empty;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Builds the grey popup from the grey-mode color, text and URL and pushes it on the detail
        /// page; errors are reported because async void callers cannot catch them.
        /// </summary>
        private async void OpenGrayPopup()
        {
            try
            {
                var dat = GoResourceManager.GoInstance.GrayAPPInstance;
                var popup = new GreyPopup(dat.ColorCode, dat.PopupText, dat.Url);
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushPopupAsync(popup);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}
