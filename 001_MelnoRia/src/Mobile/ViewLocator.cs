/*
 * Registers the app's views, components and services so they can be found at runtime. It uses
 * three registries: Xamarin.Forms DependencyService maps interfaces to concrete pages and
 * components, the Unity container holds services and navigable pages, and Prism's
 * ViewModelLocationProvider holds view-model factory delegates. Init() fills only the
 * DependencyService map. Init(container) fills the container and the factory delegates and adds
 * three more DependencyService entries, so the full set of registrations needs both overloads to
 * run.
 */
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Factories;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Views.Interfaces.Views;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels;
using Quabevik.MelnoRia.ViewModels.Factories;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Quabevik.MelnoRia.ViewModels.ViewModels.Factories;
using Quabevik.MelnoRia.Views;
using Quabevik.MelnoRia.Views.Components;
using Quabevik.MelnoRia.Views.Interfaces;
using Quabevik.MelnoRia.Views.Interfaces.Components;
using Quabevik.MelnoRia.Views.Interfaces.Interfaces;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Quabevik.MelnoRia.Views.Pages;
using Prism.Mvvm;
using Prism.Unity;
using Xamarin.Forms;

namespace MelnoRia.Mobile
{
    /// <summary>
    /// View locator.
    /// </summary>
    internal class ViewLocator
    {
        /// <summary>
        /// Initialize the view locator.
        /// </summary>
        public static void Init()
        {
            // Each call maps an interface to its implementing type; nothing is created here.
            // DependencyService.Get without a fetch target returns one shared instance per
            // registration, created on first request, so pages and components fetched that way are
            // reused rather than rebuilt.
            DependencyService.Register<IAvailabilityPage, GoAvailabilityPage>();
            DependencyService.Register<IBagPage, BagPage>();
            DependencyService.Register<IBoardingPassPage, BoardingPassPage>();
            DependencyService.Register<IBookingRetrievalPage, BookingRetrievalPage>();
            DependencyService.Register<IChargesComponent, ChargesComponent>();
            DependencyService.Register<ICheckInDetailsPage, CheckInDetailsPage>();
            DependencyService.Register<IContactUsPage, ContactUsPage>();
            DependencyService.Register<ICreditCardExpirationComponent, CreditCardExpirationComponent>();
            DependencyService.Register<IGoCreditCardExpirationComponent, GoCreditCardExpirationComponent>();
            DependencyService.Register<ICustomScrollView, CustomScrollView>();
            DependencyService.Register<IDatePickerPage, DatePickerPage>();
            DependencyService.Register<IFlightLayoutComponent, FlightLayoutComponent>();
            DependencyService.Register<IFlightStatusLayoutComponent, FlightStatusLayoutComponent>();
            DependencyService.Register<IFlightLayoutHeaderComponent, FlightLayoutHeaderComponent>();
            DependencyService.Register<IFlightStatusLegLayoutHeaderComponent, FlightStatusLegLayoutHeaderComponent>();
            DependencyService.Register<IFlightSummaryComponent, FlightSummaryComponent>();
            DependencyService.Register<IFlightStatusSummaryComponent, FlightStatusSummaryComponent>();
            DependencyService.Register<IFlightStatusPage, FlightStatusPage>();
            DependencyService.Register<IFlightStatusResultsPage, FlightStatusResultsPage>();
            // ForgotPasswordPage is the implementation behind both IGoForgotPasswordPage and
            // IForgotPasswordPage, so code asking for either interface gets the same page type.
            DependencyService.Register<IGoForgotPasswordPage, ForgotPasswordPage>();
            DependencyService.Register<IForgotPasswordPage, ForgotPasswordPage>();
            DependencyService.Register<IFlightInfoPage, FlightInfoPage>();
            DependencyService.Register<IHomePage, HomePage>();
            DependencyService.Register<IHubPage, HubPage>();
            DependencyService.Register<IInsurancePage, InsuranceInfoPage>();
            DependencyService.Register<IItineraryJourneyComponent, ItineraryJourneyComponent>();
            DependencyService.Register<IItineraryPage, ItineraryPage>();
            DependencyService.Register<IJourneysPage, JourneysPage>();
            DependencyService.Register<ILoginPage, LoginPage>();
            DependencyService.Register<ILowFareLabel, GoLowFareItem>();
            DependencyService.Register<IMemberToolbarItem, MemberToolbarItem>();
            DependencyService.Register<IMemberTravelDocumentPage, MemberTravelDocumentPage>();
            DependencyService.Register<IPassengerCountCostComponent, PassengerCountCostComponent>();
            DependencyService.Register<IPassengerDetailsComponent, PassengerDetailsComponent>();
            DependencyService.Register<IPassengerPage, PassengerPage>();
            DependencyService.Register<IPaymentPage, PaymentPage>();
            // A view model sits among the page registrations; GoPaymentViewModel is also tied to
            // PaymentPage for navigation in RegisterForNavigation, through the container instead
            // of DependencyService.
            DependencyService.Register<IPaymentViewModel, GoPaymentViewModel>();
            DependencyService.Register<IPaymentCreditCardPage, PaymentCreditCardPage>();
            DependencyService.Register<IPaymentNetBankingPage, PaymentNetBankingPage>();
            DependencyService.Register<IPaymentPayTmPage, PaymentPayTmPage>();
            DependencyService.Register<IRecentSearchesPage, RecentSearchesPage>();
            DependencyService.Register<IReviewAndConfirmPage, ReviewAndConfirmPage>();
            DependencyService.Register<ISeatGridView, SeatGridView>();
            DependencyService.Register<ISearchPage, SearchPage>();
            DependencyService.Register<IProfilePage, ProfilePage>();
            DependencyService.Register<ISecurityPage, SecurityPage>();
            DependencyService.Register<ISeatMapPage, SeatMapPage>();
            DependencyService.Register<IServiceCostComponent, ServiceCostComponent>();
            DependencyService.Register<IShoppingCartPage, GoShoppingCartPage>();
            DependencyService.Register<IRadioComponent, RadioComponent>();
            DependencyService.Register<IRadioGroupComponent, RadioGroupComponent>();
            DependencyService.Register<IOptionsPage, OptionsPage>();
            DependencyService.Register<IGoFareComparePage, FareComparePage>();
            DependencyService.Register<IFareDetailsComponent, FareDetailsComponent>();
            DependencyService.Register<IFarePerksComponent, FarePerksComponent>();
            DependencyService.Register<ICustomBoxView, CustomBoxView>();
            DependencyService.Register<IGoPriorityPage,GoPriorityPage>();
            DependencyService.Register<IGoMealsPage, MealsPage>();
            DependencyService.Register<IFlightSchedulePage, FlightSchedulePage>();
            DependencyService.Register<IGoConvenienceFeeComponent, ConvenienceFeeComponent>();
            DependencyService.Register<ICancellationProtectionPage, CancellationProtectionPage>();
            DependencyService.Register<IResetPasswordPage, ResetPasswordPage>();
            DependencyService.Register<IWeaponsCarriagePage, WeaponsCarriagePage>();
            DependencyService.Register<IPromoCodeComponent, PromoCodeComponent>();
            DependencyService.Register<ITravelDocumentPage, TravelDocumentPage>();
            DependencyService.Register<ICheckInPassengerComponent, CheckInPassengerComponent>();
            DependencyService.Register<IGoUpgradeCabinPage, GoUpgradeCabinPage>();
            DependencyService.Register<IExitRowMessagePage, ExitRowMessagePage>();
            DependencyService.Register<IGOFareRulesComponent, FareRulesComponent>();
            DependencyService.Register<IMyProfilePage, MyProfilePage>();
            DependencyService.Register<IPastTripsPage, PastTripsPage>();
            DependencyService.Register<IPaxBagComponent, PaxBagComponent>();
            DependencyService.Register<IFutureTripsPage, FutureTripsPage>();
            DependencyService.Register<IVerifyOTPUserUnlock, VerifyOTPUserUnlock>();
            DependencyService.Register<IPassengerListPage, PassengerListPage>();
            DependencyService.Register<IEditProfilePage, EditProfilePage>();
            DependencyService.Register<IVerifyOTP, VerifyOTPPage>();
            DependencyService.Register<ISeatPreferencePage, SeatPreferencePage>();
            DependencyService.Register<Quabevik.MelnoRia.Views.Interfaces.Views.IRegisterPage, Quabevik.MelnoRia.Views.Pages.RegisterPage>();
            DependencyService.Register<ITripsDetails, TripsDetails>();
            DependencyService.Register<IAddPassengerPage, AddPassengerPage>();
            DependencyService.Register<IUserUnlockPage, Quabevik.MelnoRia.Views.Pages.GoUserUnlockPage>();
            DependencyService.Register<IResetPasswordUserUnlockPage, ResetPasswordUserUnlockPage>();
            DependencyService.Register<IVaultPage, VaultPage>();
            // IResetPasswordPage is mapped again to the same ResetPasswordPage type used earlier
            // in this method, so the resolved type does not change.
            DependencyService.Register<IResetPasswordPage, ResetPasswordPage>();
            DependencyService.Register<IMyOffersPage, MyOffersPage>();
            DependencyService.Register<IAddMemberProfileDocumentPage, MemberAddDocumentPage>();
            DependencyService.Register<IBookingRefreshments, BookingRefreshments>();
            DependencyService.Register<ICheckInPopupMessagePage, CheckInPopupMessagePage>();
            DependencyService.Register<IPaxSelectPopUpPage,PaxSelectPopUpPage>();
            DependencyService.Register<IIsdCodePopUpPage, IsdCodePopUpPage>();
            DependencyService.Register<IContactHeader, ContactLayoutHeader>();
            DependencyService.Register<IContactSummary, ContactSummary>();
            DependencyService.Register<INationalityPopup, NationalityPopup>();
            DependencyService.Register<IConfirmWithOTPPage, ConfirmWithOTPPage>();
            DependencyService.Register<IUPIPaymentPage, UPIPaymentPage>();
            DependencyService.Register<ICancelProtectterm, CancelProtectInfoPage>();
            DependencyService.Register<IPaidLoungePage, PaidLoungePage>();
            DependencyService.Register<IPNRUpdateContactPage, Views.Pages.PNRUpdateContact>();
            DependencyService.Register<IPNRUpdateContactDetails, Views.Pages.PNRUpdateContactDetails>();
            DependencyService.Register<IGoXtrasWeb, Views.Pages.GoXtrasWeb>();
            DependencyService.Register<IPBPage, Views.Pages.PBPage>();
            DependencyService.Register<IGoStateWiseGuidelines, Views.Pages.GoStateWiseGuidelines>();
            
        }

        /// <summary>
        /// Initialize the view locator.
        /// </summary>
        /// <param name="container">Container</param>
        internal static void Init(IUnityContainer container)
        {
            // The first three calls fill the container and Prism's factory table. Unity and Prism
            // store these registrations and resolve them on demand, so no page or view model is
            // constructed during this method.
            RegisterTypes(container);
            RegisterViewModels();
            RegisterForNavigation(container);
            // These three components are registered only in this overload, not in Init(), so they
            // cannot be resolved through DependencyService unless this overload has run.
            DependencyService.Register<ICardRadioGroupComponent, CardRadioGroupComponent>();
            DependencyService.Register<ICardRadioComponent, CardRadioComponent>();
            DependencyService.Register<IFutureTripDetailsComponent, FutureTripDetailsComponent>();
        }

        /// <summary>
        /// Register types.
        /// </summary>
        /// <param name="container">Container</param>
        private static void RegisterTypes(IUnityContainer container)
        {
            // ContainerControlledLifetimeManager makes the container hand out one
            // GoAncillaryManager instance for its whole lifetime; with no interface given,
            // consumers must ask for the concrete type.
            container.RegisterType<Quabevik.MelnoRia.ViewModels.Managers.GoAncillaryManager>(new ContainerControlledLifetimeManager());
            // No lifetime manager is passed, so Unity's default transient lifetime applies and
            // each resolve builds a new XmlSerializationService.
            container.RegisterType<IXmlSerializationService, XmlSerializationService>();
            // The two IResources registrations are told apart only by name; a consumer must
            // resolve IResources with "GoErrorResources" or "GoResources" to get one of these
            // singletons.
            container.RegisterType<IResources, GoErrorResources>("GoErrorResources", new ContainerControlledLifetimeManager());
            container.RegisterType<IResources, GoResources>("GoResources", new ContainerControlledLifetimeManager());
            // InjectionConstructor picks the GoErrorMessageProvider constructor that takes one
            // argument. ResolvedParameter<GoErrorResources> resolves that argument by its concrete
            // type with no name, which is a different registration key from the named IResources
            // entry above.
            container.RegisterType<IErrorMessageProvider, GoErrorMessageProvider>(new InjectionConstructor(
                new ResolvedParameter<GoErrorResources>()));
            // The error message service is built around whatever the container returns for
            // IErrorMessageProvider, which is the registration just above. That provider has the
            // default transient lifetime, so each new service gets its own provider.
            container.RegisterType<MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services.IErrorMessageService, ErrorMessageService>(
                new InjectionConstructor(new ResolvedParameter<IErrorMessageProvider>()));
        }

        /// <summary>
        /// Register for navigation.
        /// </summary>
        /// <param name="container">Container</param>
        private static void RegisterForNavigation(IUnityContainer container)
        {
            // RegisterTypeForNavigation with only a view type registers it under its class name,
            // so a navigation path segment such as "MasterDetailRootPage" resolves to this page.
            container.RegisterTypeForNavigation<MasterDetailRootPage>();
            container.RegisterTypeForNavigation<NavigationPage>();
            // This entry is named explicitly and fixes the constructor. It is called with a Page
            // resolved from the container and two arguments that are both true.
            container.RegisterTypeForNavigation<BaseNavigationPage>("BaseNavigationPage", new InjectionConstructor(new ResolvedParameter<Xamarin.Forms.Page>(), true, true));
            // SearchPage and HubPage are registered without a view-model type, so no view-model
            // mapping is added for them here.
            container.RegisterTypeForNavigation<SearchPage>();
            container.RegisterTypeForNavigation<HubPage>();
            // The two-type form also maps the view to the given view-model type, so Prism builds
            // that view model from the container when the page is auto-wired.
            container.RegisterTypeForNavigation<BagPage, GoBagsViewModel>();
            container.RegisterTypeForNavigation<GoPriorityPage, GoPriorityViewModel>();
            container.RegisterTypeForNavigation<PaymentPage, GoPaymentViewModel>();
            container.RegisterTypeForNavigation<MealsPage, GoMealsViewModel>();
            container.RegisterTypeForNavigation<InsuranceInfoPage, InsuranceInfoViewModel>();
            container.RegisterTypeForNavigation<TravelDocumentPage, GoTravelDocumentViewModel>();
            container.RegisterTypeForNavigation<ExitRowMessagePage, ExitRowMessageViewModel>();
            // ResetPasswordPage and ResetPasswordUserUnlockPage are both mapped to the same
            // GoChangePasswordViewModel type.
            container.RegisterTypeForNavigation<ResetPasswordPage, GoChangePasswordViewModel>();
            container.RegisterTypeForNavigation<ResetPasswordUserUnlockPage, GoChangePasswordViewModel>();
            // CancellationProtectionPage, PaidLoungePage and PBPage, like MealsPage and
            // GoPriorityPage above, also get a delegate factory in RegisterViewModels. When Prism
            // auto-wires a view, it tries the delegate factory first and uses this type mapping
            // only if no delegate is registered.
            container.RegisterTypeForNavigation<CancellationProtectionPage, CancellationProtectionViewModel>();
            container.RegisterTypeForNavigation<CancelProtectInfoPage, Quabevik.MelnoRia.ViewModels.ViewModels.CancelProtectInfoViewModel>();
            container.RegisterTypeForNavigation<PaidLoungePage, Quabevik.MelnoRia.ViewModels.ViewModels.PaidLoungeViewModel>();
            container.RegisterTypeForNavigation<Views.Pages.PBPage, Quabevik.MelnoRia.ViewModels.ViewModels.PBViewModel>();
        }

        /// <summary>
        /// Register view models as factories.
        /// </summary>
        private static void RegisterViewModels()
        {
            // Each Register call stores a parameterless factory delegate keyed by view type. Prism
            // invokes it whenever it auto-wires that page, so the named static factory method
            // decides how the view model is built and what it receives.
            ViewModelLocationProvider.Register<GoShoppingCartPage>(GoShoppingCartViewModelFactory.CreateShoppingCartViewModel);
            ViewModelLocationProvider.Register<WeaponsCarriagePage>(GoSpokeViewModelFactory.CreateWeaponsPageViewModel);
            // MealsPage and GoPriorityPage also have a view-model type in RegisterForNavigation,
            // but the delegate registered here is the one Prism uses when auto-wiring.
            ViewModelLocationProvider.Register<MealsPage>(GoSpokeViewModelFactory.CreateMealsPageViewModel);
            ViewModelLocationProvider.Register<GoPriorityPage>(GoSpokeViewModelFactory.CreatePriorityCheckInsPageViewModel);
            ViewModelLocationProvider.Register<TaxesAndFeesPage>(GoTaxesAndFeesViewModelFactory.CreateTaxesAndFeesViewModel);
            // A lambda is used here instead of a method group because the factory is fetched from
            // DependencyService at call time. DependencyFetchTarget.NewInstance gives a fresh
            // factory object for every view model, so no factory state carries over between pages.
            // ICabinUpgradeViewModelFactory must be registered with DependencyService before this
            // page is created, because DependencyService.Get yields null for an unregistered type
            // and the call on it would then throw.
            ViewModelLocationProvider.Register<GoUpgradeCabinPage>(() => DependencyService.Get<ICabinUpgradeViewModelFactory>(DependencyFetchTarget.NewInstance).CreateCabinUpgradeViewModel());
            ViewModelLocationProvider.Register<CancellationProtectionPage>(GoSpokeViewModelFactory.CreateCancelProtectCheckInsPageViewModel);
            ViewModelLocationProvider.Register<PaidLoungePage>(GoSpokeViewModelFactory.CreatePaidLoungePageViewModel);
            // PBPage uses the same factory class as the other spoke pages and is also given
            // PBViewModel as its type mapping in RegisterForNavigation.
            ViewModelLocationProvider.Register<Views.Pages.PBPage>(GoSpokeViewModelFactory.CreatePBPageViewModel);
        }
    }
}
