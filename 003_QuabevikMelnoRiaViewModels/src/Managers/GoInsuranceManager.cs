/*
 * Keeps one shared manager for travel insurance on the current booking, caching the insurance
 * add-ons already on it and the quotes fetched from the API, and dropping both when a booking
 * reset or clear message arrives. PurchaseInsuranceIfAllowed drives the flow: it deletes existing
 * insurance add-ons, checks passenger age and nationality against the departure country, fetches
 * quotes, then sells one product per quote and reloads the booking. The cached add-on list is set
 * to null after purges and purchases so the next check re-reads the booking. Most failures are
 * logged to the crash service and swallowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using Passenger = MelnoRia.Services.DllCode.MobileServices.Models.Passenger;

namespace Quabevik.MelnoRia.ViewModels.Managers
{
    internal sealed class GoInsuranceManager
    {
        internal static GoInsuranceManager Instance => instance;

        private static readonly GoInsuranceManager instance = new GoInsuranceManager();
        private static Services.Services.GoMobileApiService _mobileApiService;

        private GoInsuranceManager()
        {
            try
            {
                // The singleton lives for the whole process and never unsubscribes, so these
                // handlers stay active for every later booking.
                MessagingCenter.Subscribe<BookingManager>(this, "Booking_Manager_Clear", (manager) =>
                {
                    clear();
                });
                MessagingCenter.Subscribe<BookingService>(this, "Booking_Reset", (service) =>
                {
                    clear();
                });
                MessagingCenter.Subscribe<GoInsuranceManager>(this, "Booking_Reset", (service) =>
                {
                    clear();
                });
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            
        }

        /// <summary>
        /// Static field initializers run before this body, so instance is built while
        /// _mobileApiService is still null; the private constructor must not use it.
        /// </summary>
        static GoInsuranceManager()
        {
            _mobileApiService = GoMobileApiService.Instance;
        }

        public IEnumerable<AddOn> BookingAddOnsInsurance { get; set; }

        public IEnumerable<InsuranceProduct> Quotes { get; set; }

        /// <summary>
        /// Nulling BookingAddOnsInsurance makes the next RetrievePurchasedInsurance call rebuild it
        /// from the booking.
        /// </summary>
        private void clear()
        {
            Quotes = null;
            BookingAddOnsInsurance = null;
        }

        internal bool RetrievePurchasedInsurance()
        {
            // Where is deferred, so the cached value is a query that filters the booking's current
            // AddOns each time it is enumerated.
            if (BookingAddOnsInsurance == null)
                BookingAddOnsInsurance = BookingManager.Instance.BookingDetail?.AddOns?.Values?.Where(x => Convert.ToInt32(x.Type) == (int)AddOnType.INSURANCE);
            // False when the booking, its AddOns or matching insurance entries are missing.
            return BookingAddOnsInsurance != null && BookingAddOnsInsurance.Any();
        }

        internal async Task PurgeInsurance()
        {
            if (RetrievePurchasedInsurance())
            {
                foreach (var addon in BookingAddOnsInsurance)
                {
                    try
                    {
                        // Each delete stands alone; a failed one is logged and the loop moves on
                        // to the next add-on.
                        await _mobileApiService.ApiNskV1BookingAddonsByAddOnKeyDeleteWithHttpMessagesAsync(addon.AddOnKey).ConfigureAwait(false);
                    }
                    catch(Exception ex)
                    {

                         GoAppCenter.Instance.SendException(ex);
                    }
                }

                // Reloads the booking so the local copy reflects the deletions before the cache is
                // cleared.
                var result = await BookingService.Instance.RetrieveInStateBooking();
                if (result?.DidSucceed == true)
                {
                    try
                    {
                        // The flag is reset before scheduling, so one removal reopens the cart
                        // only once.
                        if (GoResourceManager.GoInstance.InsuranceRemoved)
                        {
                            GoResourceManager.GoInstance.InsuranceRemoved = false;
                            // The callback returns false, making this a one-shot timer that fires
                            // after one second and then swaps the top modal for a freshly created
                            // shopping cart page on the main thread.
                            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                            {
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    try
                                    {
                                        var page = (Page)DependencyService.Get<IShoppingCartPage>(DependencyFetchTarget.NewInstance);
                                        UserDialogsManager.Instance.ShowLoadingDialog("Loading");
                                        await Xamarin.Forms.Application.Current.MainPage.Navigation.PopModalAsync();

                                        await Xamarin.Forms.Application.Current.MainPage.Navigation.PushModalSingleAsync(new BaseNavigationPage(page, true, true), false);
                                        UserDialogsManager.Instance.HideLoadingDialog();
                                    }
                                    catch (Exception ex)
                                    {
                                        GoAppCenter.Instance.SendException(ex);
                                    }
                                });
                                return false;
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        GoAppCenter.Instance.SendException(ex);
                    }
                    // Cleared only after a successful reload; on failure the stale query is kept
                    // and a toast is shown.
                    BookingAddOnsInsurance = null;
                }
                else
                    Toast.GenerateStandardErrorToast(result);
            }
        }

        internal static bool InsurancePreCheck()
        {
            try
            {
                var departureDate = BookingManager.Instance?.BookingDetail?.CheckInJourneys?.FirstOrDefault()?.Journey?.DepartureDate ?? default(DateTime);
                var DepartureStationCode = BookingManager.Instance?.BookingDetail?.CheckInJourneys?.FirstOrDefault()?.Journey?.DepartureStation;
                var DepartureStation = ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == DepartureStationCode);
                if (DepartureStationCode == null || DepartureStation == null)
                    return false;
                // A missing resource key or wrong type throws, which the catch turns into false.
                var insuranceAgeLimitMaxYears = (int)Xamarin.Forms.Application.Current.Resources["InsuranceAgeLimitMaxYears"];
                var insuranceAgeLimitMinMonths = (int)Xamarin.Forms.Application.Current.Resources["InsuranceAgeLimitMinMonths"];
                var insuranceNationalityRequired = (string)Xamarin.Forms.Application.Current.Resources["InsuranceNationalityRequired"];
                // Checks are strict: with a minimum of 3 months, a passenger born exactly 3 months
                // before departure fails. Passenger nationality must match exactly, while the
                // station country comparison ignores case; an empty passenger list fails.
                return BookingManager.Instance.PassengersModel.Passengers.Any() &&
                       BookingManager.Instance.PassengersModel.Passengers.All(p => p.DateOfBirth > departureDate.AddYears(insuranceAgeLimitMaxYears * -1)) &&
                       BookingManager.Instance.PassengersModel.Passengers.All(p => p.DateOfBirth < departureDate.AddMonths(insuranceAgeLimitMinMonths * -1)) &&
                       BookingManager.Instance.PassengersModel.Passengers.All(p => p.Info.Nationality == insuranceNationalityRequired) &&
                       insuranceNationalityRequired?.ToLower() == DepartureStation?.CountryCode?.ToLower();
            }
            catch(Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return false;
        }


        internal async Task PurchaseInsurance(IEnumerable<InsuranceProduct> quotes = null, List<Passenger> passengers = null)
        {
            if (quotes == null)
                quotes = Quotes;

            if (passengers == null)
                passengers = BookingManager.Instance.PassengersModel.Passengers;

            // Sells only when there is one quote per passenger; for example 3 passengers and 2
            // quotes sells nothing, yet the cache below is still cleared.
            if (passengers?.Count == quotes?.Count() && passengers?.Count > 0)
            {
                foreach (var quote in quotes)
                {
                    // Uses the first variation's first catalog entry and the first participant;
                    // any missing link leaves that field null.
                    var action = new SellInsuranceRequest()
                    {
                        CatalogKey = quote?.ProductVariations?.FirstOrDefault()?.Catalog?.FirstOrDefault()?.CatalogKey,
                        CultureCode = quote?.CultureCode,
                        ProductKey = quote?.ProductKey,
                        PrimaryPassengerKey = quote?.Participants?.FirstOrDefault()?.PassengerKey

                    };

                    // Posts run one after another; an exception here leaves PurchaseInsurance
                    // without reloading the booking or clearing the cache.
                    await GoInsuranceManager._mobileApiService.ApiNskV1BookingAddOnsInsurancePostWithHttpMessagesAsync(action).ConfigureAwait(false);
                }

                var booking = await BookingService.Instance.RetrieveInStateBooking();
                // A failed reload returns early, so BookingAddOnsInsurance keeps its old value.
                if (!booking.DidSucceed)
                {
                    Toast.GenerateStandardErrorToast(booking);
                    return;
                }
            }

            BookingAddOnsInsurance = null;
        }

        internal async Task<IEnumerable<InsuranceProduct>> GetQuote()
        {
            // Shadows the static field with the same shared service instance.
            var _mobileApiService = GoMobileApiService.Instance;

            try
            {
                var result = await _mobileApiService.ApiNskV1BookingAddOnsInsuranceGetWithHttpMessagesAsync().ConfigureAwait(false);
                // Stored so PurchaseInsurance can fall back to these quotes when called without
                // any.
                Quotes = result?.Body;
                return Quotes;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                // Rethrown after logging; PurchaseInsuranceIfAllowed catches it.
                throw;
            }
        }
        public async Task PurchaseInsuranceIfAllowed()
        {
            try
            {
                // Existing insurance is removed first, so it is gone even when the pre-check then
                // fails.
                if (Instance.RetrievePurchasedInsurance() == true)
                    await Instance.PurgeInsurance();
                if (InsurancePreCheck())
                {
                    var quotes = await Instance.GetQuote();
                    // Only null is filtered here; an empty list reaches PurchaseInsurance, where
                    // the count check skips selling.
                    if (quotes != null)
                        await Instance.PurchaseInsurance(quotes);
                }
            }
            catch(Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}
