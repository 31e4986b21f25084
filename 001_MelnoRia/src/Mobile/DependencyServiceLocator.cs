/*
 * Maps the app's service, helper, view-model, page and mapping interfaces to concrete types in the
 * Xamarin.Forms DependencyService, so that other code can obtain them by interface with
 * DependencyService.Get. Init only records pairs of interface and type. No object is built here.
 * Each implementation is created through its parameterless constructor the first time it is
 * requested, and it is then cached as a global instance unless the caller asks for a new one. Init
 * must run before any of these interfaces is requested, because Get returns null for an interface
 * that has no registration. The order of calls matters only where an interface is registered
 * twice, because the later entry replaces the earlier one.
 */
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Interfaces;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.PageControllers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Factories;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.ViewModels.Interfaces;
using MelnoRia.ViewModels.ViewModels;
using MelnoRia.Views;
using MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels;
using Quabevik.MelnoRia.ViewModels.Factories;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.ViewModels.Utilities;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Quabevik.MelnoRia.ViewModels.ViewModels.MyProfile;
using Quabevik.MelnoRia.Views;
using Quabevik.MelnoRia.Views.Interfaces.Components;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Pages;
using Xamarin.Forms;

namespace MelnoRia.Mobile
{
    /// <summary>
    /// Keeps no state of its own; all registrations live in the static DependencyService tables.
    /// Calling Init a second time replaces every entry, which also drops any instance already
    /// cached for that entry.
    /// </summary>
    public static class DependencyServiceLocator
    {
        /// <summary>
        /// Each call has the form Register&lt;TInterface, TImpl&gt;, and the generic constraint
        /// requires TImpl to implement TInterface, so a mismatched pair fails the build instead of
        /// failing at runtime. Services come first, then helpers and view models, with a few
        /// resource, page, serialization and mapping types mixed in.
        /// </summary>
        public static void Init()
        {
            // Swapping the implementation type on any of these lines changes it for every caller
            // that resolves the interface, because callers only ever name the interface.
            DependencyService.Register<IBookingService, GoBookingService>();
            DependencyService.Register<ICheckInService, GoCheckInService>();
            DependencyService.Register<IFlightStatusService, FlightStatusService>();
            // IFlightStatusService and IGoFlightStatusService resolve to two different classes, so
            // callers get different behaviour depending on which interface they ask for.
            DependencyService.Register<IGoFlightStatusService, GoFlightStatusService>();
            DependencyService.Register<IPassengerService, PassengerService>();
            DependencyService.Register<IGoPassengerService, GoPasssengerService>();
            DependencyService.Register<ITokenHandlerService, GoTokenHandlerService>();
            DependencyService.Register<IPaymentService, GoPaymentService>();
            DependencyService.Register<IPromotionService, PromotionService>();
            // GoResourceService is also registered for IGoResourceService further down. Each
            // interface has its own entry and its own cached object, so the two do not share
            // instance state.
            DependencyService.Register<IResourceService, GoResourceService>();
            DependencyService.Register<ISearchService, GoSearchService>();
            DependencyService.Register<ISeatMapService, SeatMapService>();
            DependencyService.Register<ISSRService, SSRService>();
            DependencyService.Register<IGoSsrService, GoSsrService>();
            DependencyService.Register<ITokenService, GoTokenService>();
            DependencyService.Register<ITripService, GoTripService>();
            // GoUserManagerService backs both this interface and IGoUserManagerService on the next
            // line. Resolving each one yields a separate cached object, so state set through one
            // is not seen through the other.
            DependencyService.Register<IUserManagerService, GoUserManagerService>();
            DependencyService.Register<IGoUserManagerService, GoUserManagerService>();
            DependencyService.Register<ICabinUpgradeService, GoCabinUpgradeService>();
            // ICabinUpgradeServiceHelper is registered again later with
            // GoCabinUpgradeServiceHelper. Once Init completes, that later mapping is the one Get
            // resolves, not this one.
            DependencyService.Register<ICabinUpgradeServiceHelper, CabinUpgradeServiceHelper>();
            DependencyService.Register<IBoardingPassManager, BoardingPassManager>();
            DependencyService.Register<IGoResourceService, GoResourceService>();
            DependencyService.Register<IBinPromoService, GoBinPromoService>();
            // With the default fetch target, every page that resolves the same view-model
            // interface gets one shared object, so its state persists after a single page visit.
            // Code that needs a fresh copy has to call Get with DependencyFetchTarget.NewInstance.
            DependencyService.Register<IDatePickerViewModel, GoDatePickerViewModel>();
            DependencyService.Register<IGoCalendarSelectorViewModel, GoCalendarSelectorViewModel>();
            // The same mapping is registered again further down, and that second call simply
            // overwrites this entry with the same type.
            DependencyService.Register<IAvailabilityHelper, GoAvailabilityHelper>();
            DependencyService.Register<IAvailabilityViewModel, GoAvailabilityViewModel>();
            DependencyService.Register<IBoardingPassViewModel, GoBoardingPassViewModel>();
            DependencyService.Register<IBagsViewModel, GoBagsViewModel>();
            DependencyService.Register<IBookingRetrievalViewModel, GoBookingRetrievalViewModel>();
            DependencyService.Register<IBrowserViewModel, BrowserViewModel>();
            // ICalendarSelectorViewModel and IGoCalendarSelectorViewModel are separate interfaces
            // with separate implementations, so both can be resolved at the same time.
            DependencyService.Register<ICalendarSelectorViewModel, CalendarSelectorViewModel>();
            DependencyService.Register<ICountryViewModel, CountryViewModel>();
            DependencyService.Register<IGoChangePasswordViewModel, GoChangePasswordViewModel>();
            DependencyService.Register<ICheckInDetailsViewModel, GoCheckInDetailsViewModel>();
            DependencyService.Register<ICheckInJourneyViewModel, CheckInJourneyViewModel>();
            DependencyService.Register<IChargesComponentViewModel, ChargesComponentViewModel>();
            DependencyService.Register<ICheckInSecurityViewModel, GoCheckInSecurityViewModel>();
            DependencyService.Register<INewCheckInPassengerViewModel, GoCheckInPassengerViewModel>();
            DependencyService.Register<ICompartmentViewModel, GoCompartmentViewModel>();
            DependencyService.Register<IContactUsViewModel, GoContactUsViewModel>();
            DependencyService.Register<IDayViewModel, GoDayViewModel>();
            DependencyService.Register<IDomainSettingsViewModel, DomainSettingsViewModel>();
            DependencyService.Register<IFareRulesViewModel, FareRulesViewModel>();
            DependencyService.Register<IFareViewModel, GoFareViewModel>();
            DependencyService.Register<IFeeViewModel, FeeViewModel>();
            DependencyService.Register<IFlightDateViewModel, FlightDateViewModel>();
            DependencyService.Register<IFlightFareSelectionViewModel, FlightFareSelectionViewModel>();
            DependencyService.Register<IFlightInfoViewModel, GoFlightInfoViewModel>();
            DependencyService.Register<IFlightStatusLegViewModel, FlightStatusLegViewModel>();
            DependencyService.Register<IFlightLayoutComponentViewModel, GoFlightLayoutComponentViewModel>();
            DependencyService.Register<IFlightStatusLayoutComponentViewModel, FlightStatusLayoutComponentViewModel>();
            DependencyService.Register<IFlightStatusResultsViewModel, GoFlightStatusResultsViewModel>();
            DependencyService.Register<IFlightStatusSearchViewModel, GoFlightStatusSearchViewModel>();
            DependencyService.Register<IFlightViewModel, GoFlightViewModel>();
            // The interface and class names are used exactly as they are declared, so any rename
            // has to match both sides here.
            DependencyService.Register<IGoFlightStatusViewModelViewModel, GoFlightStatusViewModelViewModel>();
            DependencyService.Register<IForgotPasswordViewModel, ForgotPasswordViewModel>();
            DependencyService.Register<IGoForgotPasswordViewModel, GoForgotPasswordViewModel>();
            DependencyService.Register<IHomeViewModel, GoHomeViewModel>();
            DependencyService.Register<IItineraryJourneyComponentViewModel, GoItineraryJourneyComponentViewModel>();
            DependencyService.Register<IItineraryViewModel, GoItineraryViewModel>();
            DependencyService.Register<IJourneysViewModel, GoJourneysViewModel>();
            DependencyService.Register<IJourneyViewModel, JourneyViewModel>();
            DependencyService.Register<IGoLoginViewModel, GoLoginViewModel>();
            DependencyService.Register<IMasterDetailRootPageViewModel, MasterDetailRootPageViewModel>();
            DependencyService.Register<IGoMemberStoredPaymentViewModel, GoMemberStoredPaymentViewModel>();
            DependencyService.Register<IMemberToolBarItemViewModel, MemberToolBarItemViewModel>();
            DependencyService.Register<IMenuViewModel, GoMenuViewModel>();
            DependencyService.Register<INameViewModel, NameViewModel>();
            DependencyService.Register<IPassengerBoardingPassComponentViewModel, PassengerBoardingPassComponentViewModel>();
            DependencyService.Register<IPassengerViewModel, GoPassengerViewModel>();
            DependencyService.Register<IPassengerInfoViewModel, PassengerInfoViewModel>();
            // Passenger screens are split between IPassengerViewModel, IGoPassengersViewModel and
            // INewCheckInPassengerViewModel, and each resolves its own type.
            DependencyService.Register<IGoPassengersViewModel, GoPassengersViewModel>();
            DependencyService.Register<IPaxBagComponentViewModel, PaxBagComponentViewModel>();
            DependencyService.Register<IPaxTypeViewModel, PaxTypeViewModel>();
            DependencyService.Register<IProfileDetailsViewModel, GoProfileDetailsViewModel>();
            DependencyService.Register<IProfileViewModel, ProfileViewModel>();
            DependencyService.Register<IPromoCodeViewModel, GoPromoCodeViewModel>();
            // This entry is later overwritten by GoRecentSearchViewModel, so after Init a call to
            // Get for IRecentSearchesViewModel returns that type instead.
            DependencyService.Register<IRecentSearchesViewModel, RecentSearchesViewModel>();
            DependencyService.Register<IGoRegisterViewModel, GoRegisterViewModel>();
            DependencyService.Register<IGoReviewAndConfirmViewModel, GoReviewAndConfirmViewModel>();
            DependencyService.Register<IGoOperationService, GoOperationService>();
            DependencyService.Register<IGoSearchViewModel, GoSearchViewModel>();
            DependencyService.Register<ISeatViewModel, GoSeatViewModel>();
            DependencyService.Register<IShoppingCartFeatureViewModel, ShoppingCartFeatureViewModel>();
            DependencyService.Register<IShoppingCartViewModel, ShoppingCartViewModel>();
            DependencyService.Register<IStationSelectorComponentViewModel, StationSelectorComponentViewModel>();
            DependencyService.Register<IStationsViewModel, GoStationsViewModel>();
            DependencyService.Register<IStoredDocumentsViewModel, StoredDocumentsViewModel>();
            DependencyService.Register<IGoStoredPaymentsViewModel, GoStoredPaymentsViewModel>();
            DependencyService.Register<ITaxViewModel, TaxViewModel>();
            DependencyService.Register<ITitleViewModel, TitleViewModel>();
            DependencyService.Register<ITotalCostSummaryViewModel, TotalCostSummaryViewModel>();
            DependencyService.Register<ITotalCostSummaryItemViewModel, TotalCostSummaryItemViewModel>();
            DependencyService.Register<ITypeInfoViewModel, TypeInfoViewModel>();
            DependencyService.Register<IGoTravelDocumentViewModel, GoTravelDocumentViewModel>();
            DependencyService.Register<IWheelChairOptionsViewModel, WheelChairOptionsViewModel>();
            DependencyService.Register<IOptionsViewModel, OptionsViewModel>();
            // IResources goes through the same DependencyService as the view models, so any
            // resolved object can reach it with Get rather than through its constructor.
            DependencyService.Register<IResources, GoResources>();
            DependencyService.Register<IGoFareCompareViewModel, GoFareComparePageViewModel>();
            // A page type is registered here, so Get constructs a page object and then hands that
            // same instance back to every later caller.
            DependencyService.Register<IFareRulesPage, FareRulesPage>();
            DependencyService.Register<IGoMealsViewModel, GoMealsViewModel>();
            DependencyService.Register<IGoPriorityViewModel, GoPriorityViewModel>();
            // This repeats the IAvailabilityHelper mapping made earlier. The entry is overwritten
            // with an identical implementation type, so the result does not change.
            DependencyService.Register<IAvailabilityHelper, GoAvailabilityHelper>();
            DependencyService.Register<ICardSubViewModel, GoCardSubViewModel>();
            // A serialization service sits among the view models; its position in the list has no
            // effect, because registration never constructs anything.
            DependencyService.Register<IXmlSerializationService, XmlSerializationService>();
            DependencyService.Register<IResourceServiceHelper, GoResourceServiceHelper>();
            DependencyService.Register<IPassengerServiceHelper, GoPassengerServiceHelper>();
            // IPastTripsViewModel is registered again further down with the same type, and only
            // the entry from that later call remains.
            DependencyService.Register<IPastTripsViewModel, PastTripsViewModel>();
            DependencyService.Register<IPastTripsDetailsViewModel, PastTripsDetailsViewModel>();
            // This second registration for IRecentSearchesViewModel replaces
            // RecentSearchesViewModel, so callers resolving the interface receive
            // GoRecentSearchViewModel.
            DependencyService.Register<IRecentSearchesViewModel, GoRecentSearchViewModel>();
            DependencyService.Register<IVerifyOTPUserUnlockViewModel, VerifyOTPUserUnlockViewModel>();
            // IMyProfileViewModel is mapped to MyProfileViewModel again a few lines below. The
            // outcome is the same, but the later call owns the final entry.
            DependencyService.Register<IMyProfileViewModel, MyProfileViewModel>();
            DependencyService.Register<IFlightScheduleViewModel, FlightScheduleViewModel>();
            // GoViewModelFactory is resolved like everything else here. Any view models it obtains
            // through Get share the same global instances described above.
            DependencyService.Register<IViewModelFactory, GoViewModelFactory>();
            DependencyService.Register<IGoUpgradeCabinPageViewModel, GoUpgradeCabinPageViewModel>();
            // This later call replaces the CabinUpgradeServiceHelper mapping made near the top, so
            // GoCabinUpgradeServiceHelper is the helper that callers actually receive.
            DependencyService.Register<ICabinUpgradeServiceHelper, GoCabinUpgradeServiceHelper>();
            DependencyService.Register<ICabinUpgradeViewModelFactory, GoCabinUpgradeViewModelFactory>();
            DependencyService.Register<IMyOffersViewModel, MyOffersViewModel>();
            // This repeats the earlier IMyProfileViewModel registration with the same type.
            DependencyService.Register<IMyProfileViewModel, MyProfileViewModel>();
            // This repeats the IPastTripsViewModel registration with the same type, leaving the
            // resolved class unchanged.
            DependencyService.Register<IPastTripsViewModel, PastTripsViewModel>();
            DependencyService.Register<IFutureTripsViewModel, FutureTripsViewModel>();
            DependencyService.Register<IEditProfileViewModel, EditProfileViewModel>();
            DependencyService.Register<IPassengerListViewModel, PassengerListViewModel>();
            DependencyService.Register<ISeatPreferenceViewModel, SeatPreferenceViewModel>();
            DependencyService.Register<ITripsDetailsViewModel, TripsDetailsViewModel>();
            DependencyService.Register<IVerifyOtpViewModel, VerifyOtpViewModel>();
            // The interface name IResetPassswordViewModel is spelled this way in its declaration
            // and has to stay in step with it.
            DependencyService.Register<IResetPassswordViewModel, ResetPasswordViewModel>();
            DependencyService.Register<IResetPasswordUserUnlockViewModel, ResetPasswordUserUnlockViewModel>();
            DependencyService.Register<IAddPassengerViewModel, AddPassengerViewModel>();
            DependencyService.Register<IGoUserUnlockViewModel, GoUserUnlockViewModel>();
            DependencyService.Register<IAddMemberProfileDocumentViewModel, AddMemberProfileDocumentViewModel>();
            DependencyService.Register<IBookingRefreshmentsViewModel, BookingRefreshmentsViewModel>();
            // ICheckInPopupMessageViewModel is registered again two lines below with the same
            // type, so that second call holds the final entry.
            DependencyService.Register<ICheckInPopupMessageViewModel, CheckInPopupMessageViewModel>();
            DependencyService.Register<IGoSeatMapService, GoSeatMapService>();
            // This duplicates the registration two lines above; resolving the interface still
            // gives CheckInPopupMessageViewModel.
            DependencyService.Register<ICheckInPopupMessageViewModel, CheckInPopupMessageViewModel>();
            DependencyService.Register<INationalityPopupViewModel, NationalityPopupViewModel>();
            // Popup view models are registered like page view models, so each popup interface
            // resolves to one shared object across openings unless a new instance is requested.
            DependencyService.Register<IPaxSelectPopUpPageViewModel, PaxSelectPopUpViewModel>();
            DependencyService.Register<IIsdCodePopUpPageViewModel, IsdCodePopUpViewModel>();
            DependencyService.Register<ICancellationProtectionViewModel, CancellationProtectionViewModel>();
            DependencyService.Register<IPaidLoungeViewModel, PaidLoungeViewModel>();
            DependencyService.Register<IPNRUpdateContactViewModel, PNRUpdateContactViewModel>();
            DependencyService.Register<IPNRUpdateContactDetailsViewModel, PNRUpdateContactDetailsViewModel>();
            DependencyService.Register<IGoXtrasWebViewModel, GoXtrasWebViewModel>();
            DependencyService.Register<IPBViewModel, PBViewModel>();
            DependencyService.Register<IGoStateWiseGuidelinesViewModel, GoStateWiseGuidelinesViewModel>();
            // IClassMapping is the last registration. Anything that resolves it before Init
            // reaches this line gets null, because no entry exists yet at that point.
            DependencyService.Register<IClassMapping, ClassMapping>();
        }
    }
}
