/*
 * Selects and prices region fees, rounds amounts, runs the flight search and checks stations
 * against a configured tax list, all as part of the search view model. filterInternationalRules
 * splits fee options by a rule property, and getRegionFeesWithRoleCodeRule collects region fees
 * from options whose rules name a role code, with a fixed-code fallback. getRegionFeeAmount hands
 * a region-fee list to the currency-conversion service together with the priced itinerary's
 * stations and dates. Most methods read and write shared singletons:
 * BookingManager.Instance.Booking for stations and itinerary, and GoResourceManager.GoInstance for
 * currency preferences and tax settings. SearchApiCall and CheckExCountryTax both branch on the
 * trip type stored under "SelectedTrip" in Application.Current.Properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views.Components;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.MobileAbstractions.Interfaces;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using Quabevik.MelnoRia.ViewModels.Utilities;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Plugin.Toasts;
using Rg.Plugins.Popup.Services;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Newtonsoft.Json;
using MelnoRia.Services.DllCode.Models.ECommerceObjects;
using Constants = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{ 
    public partial class GoSearchViewModel : SearchViewModel, IGoSearchViewModel
    { 
        /// <summary>
        /// Puts each fee option into one of two lists, depending on whether any property of any of
        /// its fee rules has Type, OperatorProperty and PropertyValue text equal to "23", "2" and
        /// "IN". It returns the matching list when isInternational is true and the rest otherwise,
        /// so each input option appears in exactly one of the two possible results.
        /// </summary>
        private IEnumerable<FeeDetail> filterInternationalRules(IEnumerable<FeeDetail> filteredFeeOptions, bool isInternational)
        {
            // flag records a match for the current option; the breaks stop scanning once it is
            // set, and it is reset after each option so one option's match never carries over to
            // the next.
            bool flag = false;
            List<FeeDetail> intFeeList = new List<FeeDetail>();
            List<FeeDetail> dFeeList = new List<FeeDetail>();
            foreach (var item in filteredFeeOptions)
            {
                foreach (var item2 in item.FeeRules)
                {
                    foreach (var FRP in item2.Properties)
                    {
                        // Each field is compared through its ToString text with string.Compare, so
                        // the match is exact and case-sensitive.
                        if (string.Compare(FRP.Type.ToString(), "23") == 0 &&
                                     string.Compare(FRP.OperatorProperty.ToString(), "2") == 0 &&
                            string.Compare(FRP.PropertyValue.ToString(), "IN") == 0)
                        {
                            flag = true;
                            break;
                        }
                        if (flag) { break; }
                    }
                    if (flag) { break; }
                }
                if (flag){ intFeeList.Add(item); }
                else { dFeeList.Add(item); }
                flag = false;
            }
            if (isInternational) 
            { 
                return intFeeList; 
            }
            else 
            { 
                return dFeeList; 
            }
        }

        /// <summary>
        /// Concatenates, in input order, the RegionFees of every option whose rules carry a
        /// role-code property equal to rolecode. If that gives nothing, including when the input is
        /// null or empty, the result of the fallback lookup is returned instead, and that may also
        /// be empty.
        /// </summary>
        private IEnumerable<RegionFee> getRegionFeesWithRoleCodeRule(IEnumerable<FeeDetail> filteredFeeOptions, string rolecode)
        {
            var regionFees = new List<RegionFee>();
            if (filteredFeeOptions != null && filteredFeeOptions.Any())
            {
                foreach (var FareFee in filteredFeeOptions)
                {
                    if (isFeeOptionForRoleCode(FareFee, rolecode))
                    {
                        regionFees.AddRange(FareFee.RegionFees); 
                    }
                }
            }
            // Example: a rolecode that no option names leaves the list empty here, so the options
            // naming the fixed fallback code are used.
            if (regionFees.Count() == 0)
            { 
                regionFees = getRegionFeesWithAnonymousRoleCodeRule(filteredFeeOptions, rolecode).ToList(); 
            }
            return regionFees;
        }
 
        /// <summary>
        /// Returns true when the option is not null and any of its fee rules has a property with
        /// Type "10", OperatorProperty "1" and PropertyValue equal to rolecode. The == comparison
        /// is ordinal, so case matters; a null option gives false.
        /// </summary>
        private bool isFeeOptionForRoleCode(FeeDetail feeOption, string rolecode)
        { 
            if (feeOption != null)
            {
                if (feeOption.FeeRules.Any())
                {
                    foreach (var feerule in feeOption.FeeRules)
                   {
                    if (feerule.Properties.ToList().FindAll(frp => frp.Type == "10" && frp.OperatorProperty == "1" && frp.PropertyValue == rolecode).Any()) 
                        { 
                            return true; 
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Performs the same collection as getRegionFeesWithRoleCodeRule, but matches options
        /// against the fixed "MAPP" code; the rolecode argument plays no part in the match.
        /// </summary>
        private IEnumerable<RegionFee> getRegionFeesWithAnonymousRoleCodeRule(IEnumerable<FeeDetail> filteredFeeOptions, string rolecode)
        {
            var regionFees = new List<RegionFee>();
            if (filteredFeeOptions != null && filteredFeeOptions.Any())
            { 
                foreach (var FareFee in filteredFeeOptions)
                {
                    if (isFeeOptionForRoleCode(FareFee, "MAPP"))
                    { 
                        regionFees.AddRange(FareFee.RegionFees); 
                    }
                }
            }
            return regionFees;
        }
 
        /// <summary>
        /// Builds a FeeParams from BookingManager's PriceSelectedItinerary and asks the globally
        /// registered ICurrencyConversion service to convert the region fees into bookingCurrency,
        /// returning the service's result. PriceSelectedItinerary must be set before this is
        /// called, since its stations and dates are read directly.
        /// </summary>
        private async Task<RegionRate> getRegionFeeAmount(IEnumerable<RegionFee> regionFees, string bookingCurrency)
        {
            var regionFeeAmount = new RegionRate(); 
            var feeParams = new FeeParams();
            feeParams.FromStation = BookingManager.Instance.Booking.PriceSelectedItinerary.DepartureStation;
            feeParams.ToStation = BookingManager.Instance.Booking.PriceSelectedItinerary.ArrivalStation;
            feeParams.DateOfBooking = DateTime.Now;
            feeParams.DateOfDeparture = BookingManager.Instance.Booking.PriceSelectedItinerary.DepartureDate; 
            feeParams.DateOfArrival = BookingManager.Instance.Booking.PriceSelectedItinerary.ArrivalDate;
            // DateOfFlight takes the arrival date.
            feeParams.DateOfFlight = feeParams.DateOfArrival;
            feeParams.ValueCarrier = Settings.ValueCarrier; 
            var currencyConversion = Xamarin.Forms.DependencyService.Get<ICurrencyConversion>(DependencyFetchTarget.GlobalInstance); 

            // A new List is built from regionFees for the service call. The stations, current
            // time, dates and carrier are passed both as separate arguments and inside feeParams.
            var convertedAmount = await currencyConversion.ConvertCurrency(new System.Collections.Generic.List<RegionFee>(regionFees), BookingManager.Instance.Booking.PriceSelectedItinerary.DepartureStation, BookingManager.Instance.Booking.PriceSelectedItinerary.ArrivalStation
                                                                           , DateTime.Now, BookingManager.Instance.Booking.PriceSelectedItinerary.DepartureDate, BookingManager.Instance.Booking.PriceSelectedItinerary.ArrivalDate
                                                                          , BookingManager.Instance.Booking.PriceSelectedItinerary.DepartureDate, Settings.ValueCarrier, feeParams, bookingCurrency); 
            return convertedAmount;
        }

        /// <summary>
        /// Clears the recent-search instance in GoResourceManager, then unchecks every discount
        /// passenger option and empties the chosen passenger type. Any exception is reported to
        /// GoAppCenter and not rethrown.
        /// </summary>
        public void ClearShowMoreOptionsIndexes()
        {
            try
            {
                GoResourceManager.GoInstance.clearRecentInstance(); 
                if (DiscountPassengerViewModel != null)
                { 
                    // The Select lambda changes each option in place, and ToList forces it to run;
                    // the resulting list is then assigned back to Options.
                    var newoptions = DiscountPassengerViewModel.Options.Select(c => {
                        c.IsChecked = false; 
                        return c;
                    }).ToList(); 
                    DiscountPassengerViewModel.Options = newoptions; 
                    DiscountPassengerViewModel.CurrentPAXType = "";
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Public entry point to the rounding in round, with the same arguments.
        /// </summary>
        public static decimal Round(decimal amount, decimal RoundFact)
        { 
            return round(amount, RoundFact);
        }

        // the below is existing C# code implementation for rounding off values 
        internal static decimal round(decimal amount, decimal roundFactor)
        {
            // Rounds amount to the nearest multiple of roundFactor, with halves going up. A zero
            // amount is returned unchanged, and a zero factor is treated as 1.
            decimal decRndFactor = decimal.One;
            decimal mdRndFactor = decimal.One; 
            decimal mRoundFactor = decimal.One;
            int mNoofDecimals = 0;
            if (amount == decimal.Zero) 
            { 
                return amount;
            }
            if (roundFactor == decimal.Zero)
            { 
                roundFactor = decimal.One;
            }

            // The loop counts the decimal places of roundFactor / 1000 into mNoofDecimals and
            // makes decRndFactor ten to that power, so mRoundFactor * decRndFactor is whole.
            // Example: roundFactor 10 gives mRoundFactor 0.01, two passes, decRndFactor 100 and
            // mNoofDecimals 2.
            mRoundFactor = roundFactor / 1000M;
            mdRndFactor = decimal.Remainder(mRoundFactor, decimal.One);
            while (mdRndFactor != decimal.Zero)
            {
                decRndFactor *= 10M; 
                mNoofDecimals = mNoofDecimals + 1;
                mdRndFactor = decimal.Remainder(mRoundFactor * decRndFactor, decimal.One); 
            }
            // Scales the amount down by 100 * mRoundFactor * decRndFactor, rounds it to
            // mNoofDecimals - 1 places, and scales it back up. With roundFactor 10: 1234.56 / 100
            // = 12.3456, rounded to 1 place is 12.3, and times 100 gives 1230. With roundFactor
            // 1000 the loop never runs, digits is -1, and 1234.56 becomes 1000.
            return ((Factormaker(amount / (100M * mRoundFactor * decRndFactor), mNoofDecimals - 1) * 100M) * mRoundFactor) * decRndFactor;
        }

        // the below is existing C# code implementation 
        public static decimal Factormaker(decimal amount, int digits)
        {
            // Rounds amount to digits decimal places by flooring amount * 10^digits + 0.5, so
            // halves go toward positive infinity and a negative digits rounds to tens, hundreds
            // and so on. Example: 1.25 with digits 1 gives floor(13.0) / 10 = 1.3, while -1.25
            // gives -1.2. The power is computed as a double and cast to decimal.
            decimal multfactor = (decimal)Math.Pow(10, digits); 

            return Math.Floor(multfactor * amount + 0.5M) / multfactor;

        }

        /// <summary>
        /// Searches the API call.
        /// </summary>
        public async void SearchApiCall()
        {
            // The method is async void, so callers cannot await it or observe its exceptions.
            // Without a connection it only clears IsBusy and shows the no-network toast; otherwise
            // any exception is logged to GoAppCenter and a generic retry toast is shown.
            if (GoHelper.CheckInternetConnection())
            {
                try
                {
                    IsBusy = true;
                    // When currency preferences are loaded, the currency at SelectedCurrencyIndex
                    // is written to both the origin and destination stations before the search
                    // runs. SelectedCurrencyIndex must lie within currencyList.
                    if (Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.CurrencyPreference != null && Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.CurrencyPreference.currencyList != null &&  Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.CurrencyPreference.currencyList.Count > 0)
                    {
                        BookingManager.Instance.Booking.SelectedDestinationStation.CurrencyCode = (Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.CurrencyPreference.currencyList[SelectedCurrencyIndex].code);
                        BookingManager.Instance.Booking.SelectedOriginStation.CurrencyCode = (Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.CurrencyPreference.currencyList[SelectedCurrencyIndex].code);
                    }
                    // On success, any deeplink state is cleared, the direction is set to outbound
                    // and the app navigates to the next page; analytics are sent only after
                    // navigation completes.
                    var couldSearch = await PerformSearch(false);
                    var tripCount = 0;
                    if (couldSearch.DidSucceed)
                    {
                        GoResourceManager.GoInstance.clearDeeplinkInstance();
                        BookingManager.Instance.Booking.Direction = Constants.Direction.OUTBOUND;
                        await NavigateToNextPage();
                        // Send NetCore Analytics
                        string PaxTypeText = "";
                        PaxTypeText = AdultCount > 0 ? AdultCount.ToString() + " ADT" : PaxTypeText;
                        PaxTypeText = InfantCount > 0 ? "," + InfantCount.ToString() + " INF" : PaxTypeText;
                        PaxTypeText = ChildCount > 0 ? "," + ChildCount.ToString() + " CHD" : PaxTypeText;
                        int tripType = IsRoundTrip ? 1 : 0; // 0=OneWay;1=RT;2=MC;
                        string Origincode = BookingManager.Instance.Booking.SelectedOriginStation.IATACode;
                        string Destinationcode = BookingManager.Instance.Booking.SelectedDestinationStation.IATACode;
                        DateTime depDate = this.SearchDepartureDate.Date;
                        // The return date is sent only for round trips, and tripType is 1 for a
                        // round trip and 0 otherwise.
                        DateTime? reDate = IsRoundTrip ? this.SearchReturnDate.Date : (DateTime?)null;
                        SendNetCoreAnalytics((TripTypes)tripType, Origincode, Destinationcode, depDate, reDate, BookingManager.Instance.Booking.DiscountCode, string.Empty);
                    }
                    else
                    {
                        IsBusy = false;

                        // A NotFound error shows a warning toast: a general message for multi-city
                        // trips, otherwise one naming the origin and destination IATA codes. Any
                        // other error is turned into a message by _errorMessageService.
                        if (couldSearch.ErrorCode == "NotFound") // Check if Error Code is NotFound.
                        {
                            if (Application.Current.Properties["SelectedTrip"] as string == "MultiCity")
                            {
                                tripCount = GoBookingModel.Instance.ListofMultiCity.Count;
                                ToastManager.Instance.ShowToast(new Toast
                                {
                                    Title = AppResources.FlightSearchTitle,
                                    Description = "Sorry: There are no flights available for selected date and sectores, please choose an alternate date",
                                    Type = ToastNotificationType.Warning
                                });
                            }
                            else
                            {
                                ToastManager.Instance.ShowToast(new Toast
                                {
                                    Title = AppResources.FlightSearchTitle,
                                    Description = "Sorry: There are no flights available from " + BookingManager.Instance.Booking.SelectedOriginStation.IATACode + " to " + BookingManager.Instance.Booking.SelectedDestinationStation.IATACode + " on the selected date, please choose an alternate date",
                                    Type = ToastNotificationType.Warning
                                });
                            }
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(_errorMessageService.GetMessageAsResult(couldSearch)));
                        }
                    }
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                    IsBusy = false;
                    ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Info, Title = AppResources.Error, Description = "Sorry couldn't process your request. Please try again." });
                }
                return;
            }
            else
            {
                IsBusy = false;
                ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Title = AppResources.ThereIsNoActiveNetwork });
            }
        }
 
        /// <summary>
        /// Checks the ex country tax.
        /// </summary>
        /// <returns><c>true</c>, if ex country tax was checked, <c>false</c> otherwise.</returns>
        public bool CheckExCountryTax()
        { 
            // Returns true when the tax setting is enabled and a station for the current trip type
            // is in the configured list; as a side effect, it stores that station's country code
            // in ExCountriesTax.FromStationCountryCode. A one-way trip checks the origin, a round
            // trip checks the origin and then the destination, and a multi-city trip checks each
            // leg's origin in order, with the first match winning. Other trip types, no match or
            // an exception give false.
            try
            {
                if (Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance?.ExCountriesTax?.Enable == true)
                {
                    if (GoHelper.CheckNullString((Application.Current.Properties["SelectedTrip"] as string)))
                    {
                        switch (Application.Current.Properties["SelectedTrip"] as string)
                        {
                            case "OneTrip":
                                if (ExCountryStationMatch(BookingManager.Instance?.Booking?.SelectedOriginStation?.IATACode))
                                {
                                    Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.ExCountriesTax.FromStationCountryCode = BookingManager.Instance.Booking.SelectedOriginStation.CountryCode;
                                    return true;
                                }
                                break;
                            case "RoundTrip":
                                // For a round trip, a matching origin returns before the
                                // destination is checked, so the stored country code comes from
                                // the origin whenever both match.
                                if(BookingManager.Instance?.Booking?.SelectedOriginStation != null)
                                {
                                    if (ExCountryStationMatch(BookingManager.Instance?.Booking?.SelectedOriginStation?.IATACode))
                                    {
                                        Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.ExCountriesTax.FromStationCountryCode = BookingManager.Instance.Booking.SelectedOriginStation.CountryCode;
                                        return true;
                                    }
                                }
                                if (BookingManager.Instance?.Booking?.SelectedDestinationStation != null)
                                {
                                    if (ExCountryStationMatch(BookingManager.Instance?.Booking?.SelectedDestinationStation?.IATACode))
                                    {
                                        Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.ExCountriesTax.FromStationCountryCode = BookingManager.Instance.Booking.SelectedDestinationStation.CountryCode;
                                        return true;
                                    }
                                }
                                break;
                            case "MultiCity":
                                // Null legs are skipped, and a leg whose origin has no country
                                // code stores an empty string.
                                if (MultiCitySourceV?.Count > 0)
                                {
                                    foreach (var itineraryInfo in MultiCitySourceV)
                                    {
                                        if (itineraryInfo != null)
                                        {
                                            if (ExCountryStationMatch(itineraryInfo.SelectedOriginStation?.IATACode))
                                            {
                                                Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.ExCountriesTax.FromStationCountryCode = itineraryInfo.SelectedOriginStation?.CountryCode ?? string.Empty;
                                                return true;
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return false;
        }

        /// <summary>
        /// Returns true when IATACode passes GoHelper.CheckNullString and equals an upper-cased
        /// entry of ExCountriesTax.FromStation. Only the list entries are upper-cased, so a
        /// lower-case code such as "abc" does not match an entry "ABC". Missing settings, a null
        /// list and null entries all lead to false, and any exception is logged and also gives
        /// false.
        /// </summary>
        public bool ExCountryStationMatch(string IATACode)
        { 
            try
            {
                if (GoHelper.CheckNullString(IATACode))
                {   
                    if (Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance?.ExCountriesTax?.FromStation?.Any(x => x?.ToUpper() == IATACode) == true)
                        return true;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return false;
        }
    }
}
