/*
 * Payment view model for the check-in flow that decides what happens after a payment succeeds. A
 * completed payment refreshes the price summary, posts the revenue update, logs "yes" and pushes a
 * new security page. A pending payment logs "no", shows a pending-payment alert and then goes
 * home. CheckinLogCalled sends that status to the server and, only when the server reports
 * success, stores it in SaveCheckinModel.Instance.paymentSuccess.
 */
namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    using global::MelnoRia.Services.DllCode.MobileServices.Models;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Extensions;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Pages;
    using Quabevik.MelnoRia.Services.Models;
    using Xamarin.Forms;
    using System.Threading.Tasks;
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
    using static global::MelnoRia.Services.DllCode.MobileViewModels.Utilities.Commands;

    using global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
    using global::MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
    using Quabevik.MelnoRia.Services.Interfaces;
    using Quabevik.MelnoRia.Services.Services;
    using System;
    using Quabevik.MelnoRia.Services.Helpers;


    public class GoCheckInPaymentViewModel : GoManagePaymentViewModel
    {
        public override async Task OnPaymentSuccess(bool isPaymentPending)
        {
            if (!isPaymentPending)
            {
                // The price summary is awaited before the revenue update and the navigation, so
                // those steps run after the summary has been retrieved.
                await BookingService.Instance.RetrievePriceSummary();
                PostFirebaseRevenueUpdate();
                CheckinLogCalled("yes");
                this.IsBusy = false;
                // A new security page instance is requested on each success; it is pushed onto the
                // Detail navigation without animation.
                ISecurityPage first = DependencyService.Get<ISecurityPage>(DependencyFetchTarget.NewInstance);
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushSingleAsync((ContentPage)first, false);
            }
            else
            {
                this.IsBusy = false;
                CheckinLogCalled("no");
                IResources resources = DependencyService.Get<IResources>();
                string pendingPaymentTitle = resources.GetString("PaymentPendingTitle");
                string pendingPaymentMessage = resources.GetString("PendingPaymentMessage");
                string backToHomePage = resources.GetString("BackToHomePageText");

                // The alert is awaited, so navigation home happens only after the user dismisses
                // it.
                await Application.Current.MainPage.DisplayAlert(pendingPaymentTitle, pendingPaymentMessage, backToHomePage);
                NavigateHomeCommand.Execute(null);
            }
        }
        /// <summary>
        /// This is async void and is not awaited, so navigation goes ahead without waiting for the
        /// log. Any exception is swallowed. paymentSuccess becomes true only for "yes", and it is
        /// written only when the update call succeeds.
        /// </summary>
        public async void CheckinLogCalled(string status)
        {
            try
            {
                var checkinUpdate = await DependencyService.Get<IGoResourceService>().UpdateCheckinDetails(CheckinLogStatus.IsPaymentSuceess.ToString(), status);
                if (checkinUpdate?.DidSucceed == true)
                {
                    SaveCheckinModel.Instance.paymentSuccess = status == "yes";
                }
            }
            catch
            {

            }
        }
    }
}
