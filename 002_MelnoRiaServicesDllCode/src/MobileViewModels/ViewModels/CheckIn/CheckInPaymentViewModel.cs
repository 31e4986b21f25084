/*
 * Finishes check-in once a payment made during check-in succeeds. If the payment is still pending,
 * the user is alerted and sent home. Otherwise the booking is committed, check-in is posted, the
 * journey's boarding passes are fetched and stored, and the boarding pass screen is opened through
 * a main-thread message. Each step runs only if the one before it succeeded. The first failure
 * shows an error toast, clears IsBusy and stops the sequence.
 */
using System.Threading.Tasks;

using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using static MelnoRia.Services.DllCode.MobileViewModels.Utilities.Commands;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.Manage;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn {
    public class CheckInPaymentViewModel : ManagePaymentViewModel {
        public CheckInPaymentViewModel() : base() { }

        /// <summary>
        /// Overrides the base payment view model's success hook, so the check-in flow replaces the
        /// plain manage-booking flow.
        /// </summary>
        public override async Task OnPaymentSuccess(bool isPaymentPending) {
            if (!isPaymentPending) {
                await checkInJourney();
            } else {
                // The alert is awaited, so navigation home happens only after the user dismisses
                // it.
                await ((IBaseContentPage) View).DisplayAlert(AppResources.PaymentPendingTitle,
                                                             AppResources.PaymentPendingMessage,
                                                             AppResources.OKText);
                NavigateHomeCommand.Execute(null);
            }
        }

        private async Task checkInJourney() {
            // IsBusy stays set across all three service calls, and every exit path below sets it
            // back to false.
            IsBusy = true;

            // Commit the booking
            var commitSuccessResult = await BookingService.Instance.CommitBooking(null);
            if (!commitSuccessResult.DidSucceed) {
                // A commit failure uses the standard error toast built from the whole result,
                // while the later steps build their toast from ErrorMessage alone.
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(commitSuccessResult));
                IsBusy = false;
                return;
            }

            // Post the check in
            var postCheckInResult = await CheckInService.Instance.PostCheckIn();
            if (!postCheckInResult.DidSucceed) {
                ToastManager.Instance.ShowToast(new Toast {
                    Title = AppResources.Error,
                    Description = postCheckInResult.ErrorMessage,
                    Type = Plugin.Toasts.ToastNotificationType.Error
                });
                IsBusy = false;
                return;
            }

            // Get the current journey being checked in, and request its boarding passes
            Models.Journey journey = CheckInManager.Instance.Journey;
            Result retrieveBoardingPassResult = await CheckInService.Instance.RetrieveBoardingPassesByJourney(journey.SellKey, false);
            if (!retrieveBoardingPassResult.DidSucceed) {
                ToastManager.Instance.ShowToast(new Toast {
                    Title = AppResources.Error,
                    Description = retrieveBoardingPassResult.ErrorMessage,
                    Type = Plugin.Toasts.ToastNotificationType.Error
                });
                IsBusy = false;
                return;
            }

            // Since boarding passes are requested per journey and not per segment,
            // we need to split up each boarding pass and associate it into its correct segment
            BoardingPassManager.Instance.StoreAndLoadBoardingPass(journey, CheckInManager.Instance.BoardingPassesCollection);

            // Finally, navigate to the boarding pass display
            MessagingCenterWrapper.SendOnMainThread<CheckInPaymentViewModel>(this, "NavigateTo_BoardingPass");

            // Reached only after every step succeeded and the navigation message was sent.
            IsBusy = false;
        }
    }
}
