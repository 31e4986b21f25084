/*
 * Runs a flight status search and acts on its result. GetFlightStatus validates the form, calls
 * GoFlightStatusService and sets IsBusy around the call. CheckFlightStatus then either pushes a
 * results page or shows an error toast.
 */
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Services;
using Plugin.Toasts;
using Xamarin.Forms;
using FlightType = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.FlightType;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Quabevik.MelnoRia.Services.Helpers;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoFlightStatusSearchViewModel : FlightStatusSearchViewModel
    {
        public override async Task CheckFlightStatus()
        {
            var result = await GetFlightStatus();
            if (result.DidSucceed)
            {
                //// Assign the view model
                var page = DependencyService.Get<IFlightStatusResultsPage>(DependencyFetchTarget.NewInstance);

                ((Page)page).BindingContext = DependencyService.Get<IFlightStatusResultsViewModel>(DependencyFetchTarget.NewInstance);

                // Both casts need the app's main page to be a MasterDetailPage; any other page
                // type throws InvalidCastException.
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushAsync((Page)page);
            }
            else
            {
                // The "NotFound" error code gets the message from CreateNotFoundMessage. Every
                // other failure gets the fixed English text below.
                if (result.ErrorCode == "NotFound")
                {
                    ToastManager.Instance.ShowToast(
                        new Toast { Title = GoHelper.GetResourceString("FlightSearchTitle"), Description = CreateNotFoundMessage(), Type = ToastNotificationType.Error });
                }
                else
                {
                    ToastManager.Instance.ShowToast(
                        new Toast { Title = GoHelper.GetResourceString("FlightSearchTitle"), Description = "No flights available", Type = ToastNotificationType.Error });
                }
            }
        }

        public override async Task<Result> GetFlightStatus()
        {
            // IsBusy is cleared on both return paths, including when the service call throws.
            IsBusy = true;

            var result = new Result();

            //Make sure everything is validated
            if (ValidateViewModel())
            {
                try
                {
                    // Exceptions from the service still propagate to the caller once the finally
                    // block has run.
                    result = await GoFlightStatusService.Instance.GetFlightStatus();
                }
                finally
                {
                    IsBusy = false;
                }
            }
            else
            {
                // The returned Result sets no ErrorCode, but every failure branch in
                // CheckFlightStatus shows a toast, so a validation failure shows this toast
                // followed by a second one.
                ToastManager.Instance.ShowToast(
                           new Toast
                           {
                               Type = ToastNotificationType.Error,
                               Title = GoHelper.GetResourceString("RequiredFields"),
                               Description = GoHelper.GetResourceString("RequiredFieldsErrorText")
                           }
                       );

                //The validation did not succeed
                IsBusy = false;
                return new Result {DidSucceed = false};
            }

            IsBusy = false;

            return result;
        }
    }
}
