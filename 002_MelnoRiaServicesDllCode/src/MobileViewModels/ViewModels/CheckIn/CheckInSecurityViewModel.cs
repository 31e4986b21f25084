/*
 * Drives the check-in security step, where the user accepts the security information and then runs
 * check-in. ProceedCommand, set by Init, runs a fixed sequence: commit the booking, fetch check-in
 * requirements, reject restricted SSRs for the passengers being checked in, post check-in, commit
 * again, fetch boarding passes, store them and push the boarding pass page. Each failure shows a
 * toast and clears IsBusy before returning. Navigation messages are handled through
 * MessagingCenter subscriptions bound to the INavigation passed to SubscribeToNavigationEvents.
 * UnsubscribeFromNavigationEvents must be called with the same booking flow to remove all of them.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using System.Threading.Tasks;
using Xamarin.Forms;
using DependencyService = Xamarin.Forms.DependencyService;
using System.Linq;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Prism.Navigation;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Plugin.Toasts;
using System.Windows.Input;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using CheckinRequirements = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CheckinRequirements;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn
{
    /// <summary>
    /// Model for managing checkin security page.
    /// </summary>
    public class CheckInSecurityViewModel : SecurityViewModel, ICheckInSecurityViewModel
    {
        /// <summary>
        /// Backing field for SecurityInformationAgreementOK.
        /// </summary>
        private bool _securityInformationAgreementOK;
        /// <summary>
        /// Resolved once in the constructor. It turns several failed service results into
        /// user-facing error results for the toasts.
        /// </summary>
        private readonly IErrorMessageService _errorMessageService;

        /// <summary>
        /// Gets or sets the proceed with check in command.
        /// </summary>
        /// <value>The proceed with check in command.</value>
        public virtual ICommand ProceedCommand { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [security information agreement ok].
        /// </summary>
        /// <value><c>true</c> if [security information agreement ok]; otherwise, <c>false</c>.</value>
        public virtual bool SecurityInformationAgreementOK
        {
            get => _securityInformationAgreementOK;
            set => SetObservableProperty(ref _securityInformationAgreementOK, value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckInSecurityViewModel"/> class.
        /// </summary>
        public CheckInSecurityViewModel()
        {
            _errorMessageService = IOCHelper.Instance.Resolve<IErrorMessageService>();
            // Only a positive TotalCost gives a command that fetches payment methods and is
            // enabled by the agreement flag. Init replaces ProceedCommand afterwards, so this
            // payment command lasts only until Init runs.
            if (TotalCost > 0M)
            {
                ProceedCommand = new Command(async () => { await FetchPaymentMethods(); }, () => SecurityInformationAgreementOK);
            }
        }

        /// <summary>
        /// Init.
        /// </summary>
        public override void Init()
        {
            // This command has no CanExecute, so the agreement flag does not enable or disable it.
            ProceedCommand = new Command(async () => await checkInJourney());
            // The agreement is reset on every Init, so the user has to confirm again each time the
            // page is set up.
            SecurityInformationAgreementOK = false;
        }

        /// <summary>
        /// Subscribes to navigation events.
        /// </summary>
        /// <param name="navigation">Navigation.</param>
        public virtual void SubscribeToNavigationEvents(INavigation navigation)
        {
            // Handlers are registered for sender type CheckInSecurityViewModel with no source
            // filter, so a message sent by any instance of this type reaches them. The boarding
            // pass page is created fresh and shown modally inside its own NavigationPage.
            MessagingCenter.Subscribe<CheckInSecurityViewModel>(this,
                "NavigateTo_BoardingPass", async args =>
            {
                await navigation.PushModalAsync(new NavigationPage((Page)DependencyService.Get<IBoardingPassPage>(DependencyFetchTarget.NewInstance)));
            },
                null
            );

            // The payment route exists only in the CheckIn flow, and FetchPaymentMethods relies on
            // it. The unsubscribe method repeats this test, so Flow must be unchanged between the
            // two calls for the payment handler to be removed.
            if (BookingManager.Instance.Flow == BookingManager.Flows.CheckIn)
            {
                MessagingCenter.Subscribe<CheckInSecurityViewModel>(this,
                    "NavigateTo_Payment",
                    async args =>
                    {
                        await navigation.PushAsync((Page)DependencyService.Get<IPaymentPage>(DependencyFetchTarget.NewInstance));
                    },
                    null
                    );
            }

            MessagingCenter.Subscribe<CheckInSecurityViewModel>(this,
                "NavigateTo_Home", async args =>
                {
                    // Going home pops the stack of the navigation given at subscribe time back to
                    // its root page.
                    await navigation.PopToRootAsync();
                },
                null
                );
        }

        /// <summary>
        /// Unsubscribes from navigation events.
        /// </summary>
        public virtual void UnsubscribeFromNavigationEvents()
        {
            MessagingCenter.Unsubscribe<CheckInSecurityViewModel>(this, "NavigateTo_BoardingPass");

            if (BookingManager.Instance.Flow == BookingManager.Flows.CheckIn)
            {
                MessagingCenter.Unsubscribe<CheckInSecurityViewModel>(this, "NavigateTo_Payment");
            }
            MessagingCenter.Unsubscribe<CheckInSecurityViewModel>(this, "NavigateTo_Home");
        }

        /// <summary>
        /// Does all necessary work to display payment options to the user.
        /// </summary>
        /// <returns>The payment methods.</returns>
        protected virtual async Task FetchPaymentMethods()
        {
            // IsBusy stays true for the whole payment-method fetch and is cleared after either
            // branch.
            IsBusy = true;

            Result paymentMethodsResult = await PaymentService.Instance.RetrievePaymentMethods();

            if (paymentMethodsResult.DidSucceed)
            {
                // Sent with this instance as sender, so it reaches the NavigateTo_Payment handler
                // subscribed above, which only exists in the CheckIn flow.
                MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Payment");
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(paymentMethodsResult));
            }

            IsBusy = false;
        }

        /// <summary>
        /// Checks the SSRS.
        /// </summary>
        /// <returns><c>true</c>, if if has invalid Ssrs was checked, <c>false</c> otherwise.</returns>
        /// <param name="checkinRequirements">Checkin requirements.</param>
        /// <param name="passengerKeys">Passenger keys.</param>
        protected virtual bool CheckIfHasInvalidSsrs(IDictionary<string, CheckinRequirements> checkinRequirements, IList<string> passengerKeys)
        {
            // Missing requirements or passenger keys count as "no invalid SSRs", so validation
            // passes.
            if (checkinRequirements == null || passengerKeys == null)
            {
                return false;
            }

            bool result = false;
            // Requirements are keyed by journey sell key, so CheckInManager.Instance.Journey must
            // be non-null. A journey without an entry also yields false.
            if (checkinRequirements.TryGetValue(CheckInManager.Instance.Journey.SellKey, out var requirement))
            {
                // Only passengers whose key is in passengerKeys count, and null InvalidSsrs lists
                // are skipped. Example: keys ["A"], passenger A with no invalid SSRs and B with
                // two gives false, while one invalid SSR on A gives true.
                result = requirement.Passengers.Values.Where(x => passengerKeys.Any(paxKey => paxKey == x.PassengerKey)).
                            Where(x => x.InvalidSsrs != null).
                                SelectMany(y => y.InvalidSsrs).Any();
            }

            return result;
        }

        /// <summary>
        /// Validates the SSRS requirements.
        /// </summary>
        /// <returns><c>true</c>, if SSRS requirements was validated, <c>false</c> otherwise.</returns>
        protected virtual bool ValidateSsrsRequirements()
        {
            // Checks the requirements held by BookingManager against CheckInManager's passenger
            // keys. checkInJourney calls this right after RetrieveCheckInRequirements succeeds.
            var hasInvalidSsrSelection = CheckIfHasInvalidSsrs(BookingManager.Instance.CheckinRequirements, CheckInManager.Instance.PassengerKeys);

            if (hasInvalidSsrSelection)
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = AppResources.Error,
                    Description = AppResources.HasRestrictedSsrsText,
                    Type = ToastNotificationType.Error,
                });
            }

            // Returns true when the selection is valid. On failure the toast has already been
            // shown, so callers only need to stop.
            return !hasInvalidSsrSelection;
        }

        /// <summary>
        /// Appearings this instance.
        /// </summary>
        public virtual void Appearing()
        {
            
        }

        /// <summary>
        /// Exceptions from the service calls are not caught here; each failure branch must reset
        /// IsBusy itself before returning.
        /// </summary>
        protected async Task checkInJourney()
        {
            IsBusy = true;

            // The booking is committed before requirements are fetched. Failures here and at
            // check-in go through the error message service, while the requirements and
            // second-commit failures toast the raw result.
            var firstCommitResult = await BookingService.Instance.CommitBooking();
            if (!firstCommitResult.DidSucceed)
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(_errorMessageService.GetMessageAsResult(firstCommitResult)));
                IsBusy = false;
                return;
            }
            var checkinRequirementResult = await BookingService.Instance.RetrieveCheckInRequirements();
            if (!checkinRequirementResult.DidSucceed)
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(checkinRequirementResult));
                IsBusy = false;
                return;
            }
            // Validation shows its own error toast, so this branch only clears IsBusy.
            if (!ValidateSsrsRequirements())
            {
                IsBusy = false;
                return;
            }
            var checkinResult = await CheckInService.Instance.PostCheckIn();
            if (!checkinResult.DidSucceed)
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(_errorMessageService.GetMessageAsResult(checkinResult)));
                IsBusy = false;
                return;
            }

            // A failed second commit only shows a toast, and the sequence still goes on to fetch
            // boarding passes.
            var commitBookingResult = await BookingService.Instance.CommitBooking();
            if (!commitBookingResult.DidSucceed)
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(commitBookingResult));
            }

            var journey = CheckInManager.Instance.Journey;
            // Boarding passes are requested for the journey's sell key, the same key used for the
            // SSR lookup.
            var boardingPassResult = await CheckInService.Instance.RetrieveBoardingPassesByJourney(journey.SellKey);

            IBoardingPassPage viewModel;
            if (!boardingPassResult.DidSucceed)
            {
                var toast = Toast.GenerateStandardErrorToast(_errorMessageService.GetMessageAsResult(boardingPassResult));
                ToastManager.Instance.ShowToast(toast);

                IsBusy = false;
                return;
            }

            // Stores the journey together with the boarding pass collection held by CheckInManager
            // before the page that shows them is created.
            BoardingPassManager.Instance.StoreAndLoadBoardingPass(journey, CheckInManager.Instance.BoardingPassesCollection);

            viewModel = DependencyService.Get<IBoardingPassPage>(DependencyFetchTarget.NewInstance);
            // Application.Current.MainPage must be a MasterDetailRootPage, or the cast throws. The
            // new boarding pass page is pushed onto its Detail navigation with PushSingleAsync.
            await ((MasterDetailRootPage)Application.Current.MainPage).Detail.Navigation.PushSingleAsync((Page)viewModel);

            IsBusy = false;
        }
    }
}
