/*
 * Backs the booking review-and-confirm step. Init copies the price summary, flight fares and seat
 * keys from the shared BookingManager singleton, and BuildIt then fills the view's summaries
 * layout from that summary. The proceed command does not navigate itself: it clears the
 * AncillaryManager singleton and sends a "NavigateTo_Passengers" message on the main thread. The
 * handler registered by SubscribeToNavigationEvents then pushes a new passenger page. View must be
 * set before BuildIt, Appearing or navigation run, and Init must run before BuildIt.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services.Helpers;
using Plugin.Toasts;
using Xamarin.Forms;
namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels {
    public class ReviewAndConfirmViewModel : BaseViewModel, IReviewAndConfirmViewModel {
        private bool _termsAndConditionsAccepted;
        private Dictionary<int, FlightFareSelection> flightFares;
        private PriceSummary priceSummary;
        /// <summary>
        /// True only when the shared fare rules list exists and has at least one entry, so a null
        /// list and an empty list both give false.
        /// </summary>
        public virtual bool IsFareRulesPopulated => BookingManager.Instance.FareRules != null && BookingManager.Instance.FareRules.Count > 0;
        public virtual Dictionary<int, FlightFareSelection> FlightFares {
            get {
                return flightFares;
            }
            set {
                SetObservableProperty<Dictionary<int, FlightFareSelection>>(ref flightFares, value);
            }
        }
        public virtual PriceSummary PriceSummary {
            get {
                return priceSummary;
            }
            set {
                SetObservableProperty<PriceSummary>(ref priceSummary, value);
            }
        }
        public virtual SeatAssignmentKeys SeatAssignmentKeys {get;set;}
        public virtual ICommand ProceedToPassengerPageCommand {get;private set;}
        public virtual bool TermsAndConditionsAccepted {
            get {
                return this._termsAndConditionsAccepted;
            }
            set {
                SetObservableProperty<bool>(ref this._termsAndConditionsAccepted, value);
            }
        }
        public virtual IReviewAndConfirmPage View {get;set;}
        public ReviewAndConfirmViewModel()
            : base(false, false) {
            Title = AppResources.ReviewAndConfirmHeader;
            // The command only reaches navigation through the message handler, so nothing happens
            // unless SubscribeToNavigationEvents has run.
            ProceedToPassengerPageCommand = new Command(() => proceedToPassengerPage());
        }
        public override void Init() {
            // Reset on every Init so acceptance from an earlier visit to the page does not carry
            // over.
            TermsAndConditionsAccepted = false;
            PriceSummary = BookingManager.Instance.PriceSummary;
            FlightFares = BookingManager.Instance.Booking.FlightFares;
            SeatAssignmentKeys = BookingManager.Instance.SeatAssignmentKeys;
        }
        public virtual void BuildIt() {
            // Depends on PriceSummary set by Init, and a null summary throws here. Components are
            // only added, never removed, so for two journeys one call adds two components and a
            // second call adds two more.
            for (int i = 0; i < PriceSummary.Journeys.Count; i++) {
                // NewInstance gives each journey its own component instead of a shared instance.
                var  oInformations = DependencyService.Get<IChargesComponent>(DependencyFetchTarget.NewInstance);
                oInformations.Journey = PriceSummary.Journeys[i];
                ((Layout<Xamarin.Forms.View>)View.SummariesComponent).Children.Add((Xamarin.Forms.View)oInformations);
            }
        }
        public virtual void Appearing() {
            UIHelper.BounceViewComponent((Xamarin.Forms.View)View.TAndCStack);
        }
        public virtual void SubscribeToNavigationEvents() {
            MessagingCenter.Subscribe<ReviewAndConfirmViewModel>(this, "NavigateTo_Passengers", vm => {
                try {
                    IPassengerPage oPassengers = DependencyService.Get<IPassengerPage>(DependencyFetchTarget.NewInstance);
                    // PushAsync is not awaited, so the catch sees only exceptions thrown before
                    // the push returns its task.
                    View.Navigation.PushAsync((Page)oPassengers);
                } catch (Exception e) {
                    GoAppCenter.Instance.SendException(e);
                    // The exception is reported and then rethrown, so the failure still
                    // propagates.
                    throw;
                }
            });
        }
        public virtual void UnSubscribeToNavigationEvents() {
            MessagingCenter.Unsubscribe<ReviewAndConfirmViewModel>(this, "NavigateTo_Passengers");
        }
        /// <summary>
        /// Has the same effect as UnSubscribeToNavigationEvents.
        /// </summary>
        public virtual void UnSubscribe() {
            MessagingCenter.Unsubscribe<ReviewAndConfirmViewModel>(this, "NavigateTo_Passengers");
        }
        private void proceedToPassengerPage() {
            // Cleared before the message is sent, so the passenger flow starts from an empty
            // ancillary manager.
            AncillaryManager.Instance.Clear();
            MessagingCenterWrapper.SendOnMainThread<ReviewAndConfirmViewModel>(this,
                "NavigateTo_Passengers");
        }
        public virtual async Task<Result> FetchFareRules() {
            // If the awaited call throws, the reset below is not reached and IsBusy stays true.
            IsBusy = true;
            Result oResult = new Result();
            oResult = await BookingService.Instance.FetchFareRules();
            // On failure the service's error message is shown as a toast, and the result is still
            // returned so the caller can check DidSucceed.
            if (!oResult.DidSucceed) {
                ToastManager.Instance.ShowToast(new Toast() {
                    Type = ToastNotificationType.Error,
                    Title = AppResources.Error,
                    Description = oResult.ErrorMessage
                });
            }
            IsBusy = false;
            return oResult;
        }
    }
}
