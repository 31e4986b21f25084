/*
 * Runs a flight availability search and decides whether to open the availability page or explain
 * with a toast why it can't. SearchAvailabilities clears the promo state and the shopping cart's
 * static fee state, loads fee details and sector fee settings, and stores a convenience fee for
 * the availability page. It then checks the low-fare data in BookingManager against the trip type
 * held in Application.Current.Properties. Both paths end by hiding the loading dialog or clearing
 * IsBusy. GetControlOfficeIdAndCorpCodeAsync fills the fare type codes once, only while that cache
 * is empty.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;

using Plugin.Toasts;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.ViewModels.ViewModels.ShoppingCart;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using Quabevik.MelnoRia.Services.Interfaces;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public partial class GoSearchViewModel : global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.SearchViewModel, IGoSearchViewModel
    {
        public override async Task SearchAvailabilities()
        {
            try
            {
                //Clear information from latest search.
                GoBinPromoManager.Instance.Clear();

                // A fresh CFEEMode is set before the settings call, so a failed or null settings
                // result leaves an empty object rather than the previous search's sector list.
                GoShoppingCartViewModel.CFEEMode = new CFEENotAvaliableDetails();

                var feeDetails = await ResourceService.Instance.GetFeeDetails(_goResource.GetString("PaymentProcessingFee"));
                var melnoRiaSectorsCFEESettingsResult = await _goResourceService.GetMelnoRiaSectorsCFEESettings();
                // Comparing to true treats a null result the same as a failed one.
                if (melnoRiaSectorsCFEESettingsResult?.DidSucceed == true)
                {
                    // This inner try lets a settings response with missing sectors be reported
                    // while the search goes on.
                    try
                    {
                        GoShoppingCartViewModel.CFEEMode.CFeeWavierAvaliableList = melnoRiaSectorsCFEESettingsResult.ResponseObject.Sectors.Sector;
                    }
                    catch (Exception ex)
                    {
                        GoAppCenter.Instance.SendException(ex);
                    }
                }
                // Only a successful call with at least one fee entry continues; anything else
                // drops to the error toast at the end.
                if (feeDetails.DidSucceed && feeDetails?.ResponseObject?.Count > 0)
                {
                    var roleCode = UserManager.Instance.IsLoggedIn == true ? "WWWM" : "MAPP";
                    //Table updates for convenience fee for availability page
                    var regionRate = await GetRegionRateFromFeeDetail(feeDetails.ResponseObject, BookingManager.Instance.Booking?.SelectedOriginStation?.CurrencyCode, roleCode);
                    var du = regionRate?.RateAmount;
                    // A null rate, or a null RateAmount, gives a zero fee with an empty
                    // description. The description always comes from the first fee entry's name,
                    // whichever rate matched.
                    if (du != null)
                    {
                        GoShoppingCartViewModel.ConvenienceFeeDetails = new PricingDetailItemViewModel
                        {
                            AmountDecimal = (decimal)regionRate.RateAmount,
                            Description = feeDetails.ResponseObject?.FirstOrDefault()?.Name ?? string.Empty,
                        };

                    }
                    else
                    {
                        GoShoppingCartViewModel.ConvenienceFeeDetails = new PricingDetailItemViewModel { AmountDecimal = 0, Description = string.Empty };
                    }


                    // NewInstance gives each search its own availability page, set up for the
                    // outbound direction.
                    var availabilityPage = DependencyService.Get<IAvailabilityPage>(DependencyFetchTarget.NewInstance);
                    availabilityPage.Init(global::MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants.Direction.OUTBOUND);
                    string SelectedTrip = null;
                    // The as cast yields null when the stored value is not a string, and that
                    // counts as a non-multicity trip.
                    SelectedTrip = Application.Current.Properties["SelectedTrip"] as string;
                    LowFareItem outbondselectedFlight = new LowFareItem();
                    LowFareItem inbondselectedFlight = new LowFareItem();
                    LowFareItem multicityinbondselectedFlight = new LowFareItem();
                    //Checks the selected trip is multicity means goes inside 

                    if (SelectedTrip == "MultiCity")
                    {
                        // Takes the entry in the first low-fare list whose date matches the first
                        // multicity leg's departure date. It is null when there is no match or the
                        // availability chain is null.
                        multicityinbondselectedFlight = BookingManager.Instance?.Availability?.LowFareAvailability?.FirstOrDefault()?.Where(u => u.DepartureDate.Date == GoBookingModel.Instance.ListofMultiCity[0].DepartureDate.Date).FirstOrDefault();
                    }
                    else
                    {
                        // Looks in the last low-fare list for an entry on the return date that has
                        // no lowest fare. A non-null result therefore means the return date has no
                        // fare.
                        inbondselectedFlight = BookingManager.Instance?.Availability?.LowFareAvailability?.LastOrDefault()?.Where(u => u.LowestFareAmount == null && u.DepartureDate.Date == BookingManager.Instance.Booking.SearchReturnDate.Date).FirstOrDefault();
                        outbondselectedFlight = null;
                    }
                    if (SelectedTrip == "MultiCity")
                    {
                        // Navigation happens only when the matched multicity date has a fare;
                        // otherwise a toast is shown and the busy flag is cleared.
                        if (multicityinbondselectedFlight?.LowestFareAmount != null)
                        {
                            // IsCompleted is true for completed, faulted and cancelled tasks
                            // alike, so the loading dialog is hidden once the push finishes in any
                            // way.
                            await View.Navigation.PushAsync((Page)availabilityPage).ContinueWith(a =>
                            {
                                if (a.IsCompleted)
                                {
                                    UserDialogsManager.Instance.HideLoadingDialog();
                                }
                            });
                        }
                        else
                        {
                            IsBusy = false;
                            ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Info, Title = AppResources.Information, Description = $"Sorry: There are no flights available for selected date and sector, please choose an alternate date" });
                        }

                    }
                    else
                    {
                        if (outbondselectedFlight != null)
                        {
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Type = ToastNotificationType.Info,
                                Title = AppResources.Information,
                                Description = $"Sorry: There are no flights available from {BookingManager.Instance.Booking.SelectedOriginStation.IATACode} to {BookingManager.Instance.Booking.SelectedDestinationStation.IATACode} on the selected date, please choose an alternate date",
                            });
                            IsBusy = false;
                        }
                        else
                        {
                            // A round trip whose return date has no fare stops here with a toast.
                            // One-way trips, and round trips with a return fare, go on to the
                            // availability page.
                            if (BookingManager.Instance.Booking.IsRoundTrip && inbondselectedFlight != null)
                            {
                                UserDialogsManager.Instance.HideLoadingDialog();
                                IsBusy = false;
                                ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Info, Title = AppResources.Information, Description = $"Outbound flights are available but return flights are not available on this date." });
                            }
                            else
                            {
                                await View.Navigation.PushAsync((Page)availabilityPage).ContinueWith(a =>
                                {
                                    if (a.IsCompleted)
                                    {
                                        UserDialogsManager.Instance.HideLoadingDialog();
                                    }
                                });
                            }
                        }
                    }

                }
                else
                {
                    UserDialogsManager.Instance.HideLoadingDialog();
                    IsBusy = false;
                    // The fee lookup's own failure is turned into the standard error toast.
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(feeDetails.ToResult()));
                }
            }
            catch (Exception ex)
            {
                // Any exception in the search is reported and the busy flag is cleared so the UI
                // is not left spinning.
                GoAppCenter.Instance.SendException(ex);
                IsBusy = false;
            }
        }

        /// <summary>
        /// Being async void, callers cannot await this method, so every exception must be caught
        /// inside it.
        /// </summary>
        protected override async void GetControlOfficeIdAndCorpCodeAsync()
        {
            try
            {
                // A null cache makes the comparison false, so the negation triggers a fetch. For
                // example, Count 0 or a null list fetches, while Count 3 skips the call.
                if (!(GoFareTypeCode.Instance.FareTypeCode?.Count() > 0))
                {
                    IsBusy = true;
                    // IsBusy stays set only for the duration of the fare code request.
                    var result = await DependencyService.Get<IGoResourceService>(DependencyFetchTarget.GlobalInstance).GetFareCode();
                    IsBusy = false;
                    // Ask for network
                    if (result?.IsNetworkProblem == true)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.ThereIsNoActiveNetwork
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported and not rethrown, since an async void method has no
                // caller to receive them.
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}
