/*
 * Runs a flight search from the search form and, when it succeeds, records it as a recent search.
 * It validates the form, clears earlier availability and fare selections on the shared
 * BookingManager booking, and for multi-city trips copies the booking and the legs into
 * GoBookingModel. It loads general resource settings if they are not loaded yet and refuses some
 * promotion codes before calling the search service. A successful search builds a GoRecentSearches
 * record whose Id is made from its stations, dates and passenger counts, saves it locally, and
 * also sends it for logged-in users. The trip type is read from Application.Current.Properties
 * under "SelectedTrip".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Services.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.MobileAbstractions.Interfaces;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions;
using Plugin.Toasts;
using Xamarin.Forms;
using Quabevik.MelnoRia.Views.Components;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public partial class GoSearchViewModel : SearchViewModel, IGoSearchViewModel
    {
         /// <summary>
         /// Returns the search service's Result on a completed search, or a failed Result on
         /// invalid input, a refused promotion code or any exception; setIsBusy decides whether
         /// this method sets and clears IsBusy on its normal paths.
         /// </summary>
         public override async Task<Result> PerformSearch(bool setIsBusy = true)
        {
            try
            {
                // Failed validation returns before any shared booking state is changed.
                if (!ValidateViewModel())
                {
                    ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Title = global::MelnoRia.Services.DllCode.ViewAbstractions.AppResources.RequiredFields, Description = global::MelnoRia.Services.DllCode.ViewAbstractions.AppResources.RequiredFieldsErrorText });
                    return new Result { DidSucceed = false };
                }

                if (setIsBusy)
                {
                    IsBusy = true;
                }


                // Earlier results and fare selections are discarded, and the fares become an empty
                // dictionary rather than null, so the new search starts with no fare chosen.
                BookingManager.Instance.Availability = null;
                BookingManager.Instance.Booking.FlightFares = new Dictionary<int, FlightFareSelection>();

                // The Properties indexer throws if "SelectedTrip" was never stored, which ends in
                // the catch block; a value that is not a string becomes null and takes the
                // non-multi-city path.
                var tripType = Application.Current.Properties["SelectedTrip"] as string;
                #region MultiTrip
                if (tripType == "MultiCity")
                {
                    GoBookingModel.Instance.Direction = BookingManager.Instance.Booking.Direction;
                    GoBookingModel.Instance.AdultCount = BookingManager.Instance.Booking.AdultCount;
                    GoBookingModel.Instance.ChildCount = BookingManager.Instance.Booking.ChildCount;
                    GoBookingModel.Instance.DepartureDate = BookingManager.Instance.Booking.DepartureDate;
                    GoBookingModel.Instance.DiscountCode = BookingManager.Instance.Booking.DiscountCode;
                    // This is the same dictionary object just created on the booking, not a copy.
                    GoBookingModel.Instance.FlightFares = BookingManager.Instance.Booking.FlightFares;
                    GoBookingModel.Instance.InfantCount = BookingManager.Instance.Booking.InfantCount;
                    // Multi-city legs are stored as separate one-way legs, so the round-trip flag
                    // is forced off.
                    GoBookingModel.Instance.IsRoundTrip = false;
                    GoBookingModel.Instance.PerformImmediateSearch = BookingManager.Instance.Booking.PerformImmediateSearch;
                    GoBookingModel.Instance.SearchDepartureDate = BookingManager.Instance.Booking.SearchDepartureDate;
                    GoBookingModel.Instance.ShouldFetchMultiDayView = BookingManager.Instance.Booking.ShouldFetchMultiDayView;
                    List<TripPlaces> multicitylist = new List<TripPlaces>();
                    // One TripPlaces per form leg, in the order the legs appear in
                    // MultiCitySourceV.
                    foreach (MultiCitySourceModel item in MultiCitySourceV)
                    {
                        multicitylist.Add(new TripPlaces() { OriginStation = item.SelectedOriginStation, DestinationStation = item.SelectedDestinationStation, DepartureDate = item.SearchDepartureDate });
                    }
                    GoBookingModel.Instance.ListofMultiCity = multicitylist;
                    // This is set after the copy above, so GoBookingModel keeps the booking's
                    // earlier value of this flag.
                    BookingManager.Instance.Booking.ShouldFetchMultiDayView = true;
                }
                else
                {
                    // Clears any leg list left by an earlier multi-city search.
                    GoBookingModel.Instance.ListofMultiCity = null;
                }
                #endregion

                // Settings are fetched only while RestrictedFlights is still null, so later
                // searches skip the call.
                if (GoResourceManager.GoInstance.RestrictedFlights == null)
                {
                    await _goResourceService.GetGoResourceSettings(ResourceSettingType.General);
                }

                // A null or empty promotion code skips the check.
                if (BookingManager.Instance?.PriceSummary?.PromotionCode?.Length > 0)
                {
                    // The three employee codes are compared after trimming and lowercasing, while
                    // the BIN sub-codes are compared lowercased but not trimmed.
                    if (BookingManager.Instance.PriceSummary.PromotionCode?.Trim().ToLower() == GoHelper.EmployeeCode || BookingManager.Instance.PriceSummary.PromotionCode?.Trim().ToLower() == GoHelper.EmployeeCode1 || BookingManager.Instance.PriceSummary.PromotionCode?.Trim().ToLower() == GoHelper.EmployeeCode2 || GoResourceManager.GoInstance?.BinPromoCodes?.PromoCodesList.Any(x => x.SubCode?.ToLower() == BookingManager.Instance.PriceSummary.PromotionCode?.ToLower()) == true)
                    {
                        ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Warning, Title = global::MelnoRia.Services.DllCode.ViewAbstractions.AppResources.Error, Description = "Promotion code not found. Please try again" });
                        // IsBusy can only have been set above when setIsBusy is true, so it is
                        // cleared under the same condition.
                        if (setIsBusy) { IsBusy = false; }
                        return new Result { DidSucceed = false };

                    }

                }
                // From here IsBusy is true whatever setIsBusy is, but the paths below clear it
                // only when setIsBusy is true.
                IsBusy = true;
                // Search takes no arguments; the booking state prepared above is the only input
                // this method sets up for it.
                var searchResult = await SearchService.Instance.Search();
                if (searchResult.DidSucceed)
                {
                    #region Save in DB

                    // Placeholder that each branch below replaces before it is saved.
                    var OriginDestination = new GoRecentSearches();
                    if (tripType == "MultiCity")
                    {
                        // Built by appending each leg's origin code, destination code and
                        // departure date text, in leg order.
                        string SearchId = "";
                        var recentsearcmc = new GoRecentSearches();
                        foreach (var mc in MultiCitySourceV)
                        {

                            // Each leg is saved as one-way with the one-way icon, whatever the
                            // overall trip looks like.
                            recentsearcmc.OriginDestinationslst.Add(new OriginDestination() { OriginStation = mc.SelectedOriginStation.IATACode.ToString(), DestinationStation = mc.SelectedDestinationStation.IATACode.ToString(), DepartureDate = mc.SearchDepartureDate, IsRoundTrip = false, TripTypeIconFont = (string)Application.Current.Resources["OneWayIconFont"] });
                            SearchId += mc.SelectedOriginStation.IATACode + mc.SelectedDestinationStation.IATACode + mc.SearchDepartureDate.ToString();
                        }
                        string TripTypeSearchId = "MultiCity", temp = "";
                        int Adult = BookingManager.Instance.Booking.AdultCount, Child = BookingManager.Instance.Booking.ChildCount, Infant = BookingManager.Instance.Booking.InfantCount;
                        // Ids combine the legs, the trip type and the counts as text; for example,
                        // one leg DEL to BOM and counts 2, 1, 0 give "DELBOM" plus the date text,
                        // then "MultiCity", then "210".
                        temp = SearchId + TripTypeSearchId + Adult + Child + Infant;

                        // The header fields come from the booking's single selected origin and
                        // destination, not from the legs. The projection gives every leg the same
                        // Id as the record.
                        OriginDestination = new GoRecentSearches()
                        {
                            Id = temp,
                            Origin = BookingManager.Instance.Booking.SelectedOriginStation.IATACode,
                            Destination = BookingManager.Instance.Booking.SelectedDestinationStation.IATACode,
                            OriginStationName = BookingManager.Instance.Booking.SelectedOriginStation.Name,
                            DestinationStationName = BookingManager.Instance.Booking.SelectedDestinationStation.Name,

                            AdultCount = BookingManager.Instance.Booking.AdultCount,
                            ChildCount = BookingManager.Instance.Booking.ChildCount,
                            InfantCount = BookingManager.Instance.Booking.InfantCount,
                            IsRoundTrip = false,
                            TripTypeIconFont = (string)Application.Current.Resources["OneWayIconFont"],
                            SearchDateTime = DateTime.Now,
                            DepartureDate = BookingManager.Instance.Booking.SearchDepartureDate,
                            CurrencyCode = selectCurrency,
                            DiscountTypeCode = BookingManager.Instance.Booking.DiscountCode,
                            OriginDestinationslst = recentsearcmc.OriginDestinationslst.Select(t => { t.Id = temp; return t; }).ToList()
                        };
                        // Runs before the new record is saved.
                        deleteRecentSearchOverflows(OriginDestination);
                        GoDatabaseManager.GoInstance.SaveRecentSearchesMulticityCompatible(OriginDestination, recentsearcmc.OriginDestinationslst);
                        // The second argument is true for multi-city records and false for the
                        // other branch.
                        if (UserManager.Instance.IsLoggedIn)
                        {
                            AddCustomerRecentSearch(OriginDestination, true);
                        }
                    }
                    else
                    {
                        var recentsearc = new GoRecentSearches();
                        // A round trip is stored as one leg that carries the return date as
                        // ArrivalDate and uses the round-trip icon; a one-way leg has no
                        // ArrivalDate.
                        if (BookingManager.Instance.Booking.IsRoundTrip)
                        {

                            recentsearc.OriginDestinationslst.Add(new OriginDestination() { OriginStation = BookingManager.Instance.Booking.SelectedOriginStation.IATACode, DestinationStation = BookingManager.Instance.Booking.SelectedDestinationStation.IATACode, DepartureDate = BookingManager.Instance.Booking.DepartureDate, ArrivalDate = BookingManager.Instance.Booking.ReturnDate, IsRoundTrip = BookingManager.Instance.Booking.IsRoundTrip, TripTypeIconFont = (string)Application.Current.Resources["RoundTripIconFont"] });
                        }
                        else
                        {
                            recentsearc.OriginDestinationslst.Add(new OriginDestination() { OriginStation = BookingManager.Instance.Booking.SelectedOriginStation.IATACode, DestinationStation = BookingManager.Instance.Booking.SelectedDestinationStation.IATACode, DepartureDate = BookingManager.Instance.Booking.DepartureDate, IsRoundTrip = BookingManager.Instance.Booking.IsRoundTrip, TripTypeIconFont = (string)Application.Current.Resources["OneWayIconFont"] });
                        }
                        // The expression starts with a string, so the counts are appended as text.
                        // For example, origin "DEL", destination "BOM" and counts 2, 1 and 0 give
                        // "DELBOM", then the trip-type constant, then "2", "1", "0" and the date
                        // text.
                        string OneWayRoundtripSearchId = BookingManager.Instance.Booking.SelectedOriginStation.IATACode + BookingManager.Instance.Booking.SelectedDestinationStation.IATACode +
                        (BookingManager.Instance.Booking.IsRoundTrip ? global::MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants.TripTypes.ROUNDTRIP : global::MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants.TripTypes.ONEWAY) +
                        BookingManager.Instance.Booking.AdultCount + BookingManager.Instance.Booking.ChildCount + BookingManager.Instance.Booking.InfantCount + BookingManager.Instance.Booking.SearchDepartureDate.ToString();
                        // Unlike the multi-city record, the currency falls back to "INR" when
                        // selectCurrency is null, ArrivalDate is taken from the search return
                        // date, and no icon is set on the record itself.
                        OriginDestination = new GoRecentSearches()
                        {
                            Id = OneWayRoundtripSearchId,
                            Origin = BookingManager.Instance.Booking.SelectedOriginStation.IATACode,
                            Destination = BookingManager.Instance.Booking.SelectedDestinationStation.IATACode,
                            OriginStationName = BookingManager.Instance.Booking.SelectedOriginStation.Name,
                            DestinationStationName = BookingManager.Instance.Booking.SelectedDestinationStation.Name,

                            AdultCount = BookingManager.Instance.Booking.AdultCount,
                            ChildCount = BookingManager.Instance.Booking.ChildCount,
                            InfantCount = BookingManager.Instance.Booking.InfantCount,
                            IsRoundTrip = BookingManager.Instance.Booking.IsRoundTrip,

                            SearchDateTime = DateTime.Now,
                            DepartureDate = BookingManager.Instance.Booking.SearchDepartureDate,
                            ArrivalDate = BookingManager.Instance.Booking.SearchReturnDate,
                            CurrencyCode = selectCurrency ?? "INR",
                            DiscountTypeCode = BookingManager.Instance.Booking.DiscountCode,
                            OriginDestinationslst = recentsearc.OriginDestinationslst.Select(t => { t.Id = OneWayRoundtripSearchId; return t; }).ToList()
                        };
                        deleteRecentSearchOverflows(OriginDestination);
                        GoDatabaseManager.GoInstance.SaveRecentSearchesMulticityCompatible(OriginDestination, recentsearc.OriginDestinationslst);

                        if (UserManager.Instance.IsLoggedIn)
                        {
                            AddCustomerRecentSearch(OriginDestination, false);
                        }
                    }



                    #endregion
                    #region
                    // The indexing service is resolved on a background task that is not awaited,
                    // so the search result is returned without waiting for it.
                    Task.Run(() => {
                        DependencyService.Get<ISearchIndexing>();
                    }).Forget();
                    #endregion
                    if (setIsBusy)
                    {
                        IsBusy = false;
                    }


                    // On success the service's own Result is returned unchanged after the recent
                    // search has been saved.
                    return searchResult;
                }

                else
                {
                    if (setIsBusy)
                    {
                        IsBusy = false;
                    }

                    // On failure nothing is saved and the service's Result is passed back as it
                    // is.
                    return searchResult;
                }

            }
            catch (Exception ex)
            {
                // The catch block clears IsBusy whatever setIsBusy is, reports the exception and
                // turns it into a failed Result, so no exception leaves this method.
                IsBusy = false;
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false };

            }
        }
    }
}
