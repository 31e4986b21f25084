/*
 * Records a flight search as a recent search for the current user through IGoResourceService.
 * AddCustomerRecentSearch builds one GoStarRecentSearchesModel from either the multi-city leg list
 * or the one-way/round-trip fields. It then adds passenger counts, currency, discount-code flags
 * and the user identifiers, and fetches the user's stored recent searches. When none are stored or
 * none match, the model is saved; when one matches, it is deleted and saved again. Exceptions are
 * reported to GoAppCenter and not rethrown, because the method is async void and no caller can
 * await or catch them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Prism.Navigation;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Services.Models;
using Newtonsoft.Json;
using Quabevik.MelnoRia.Services.Interfaces;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public partial class GoSearchViewModel : SearchViewModel, IGoSearchViewModel
    {
        /// <summary>
        /// isMulticity picks which part of newSearch is read: OriginDestinationslst for multi-city,
        /// or Origin, Destination and the two dates otherwise.
        /// </summary>
        async void AddCustomerRecentSearch(GoRecentSearches newSearch, bool isMulticity)
        {
            try
            {
                // The service is resolved from the Xamarin.Forms DependencyService on each call
                // and stored in the _goResourceService field before any await uses it.
                _goResourceService = DependencyService.Get<IGoResourceService>();
                List<OriginDestination> originDestinations = newSearch.OriginDestinationslst;
                GoStarRecentSearchesModel mcModel = new GoStarRecentSearchesModel();

                if (isMulticity == true)
                {
                    #region MC SEARCH
                    // Legs are mapped by index onto numbered field sets: index 0 fills the
                    // unsuffixed fields and 1 to 5 fill the suffixed ones. Legs past the sixth
                    // fall to the default case and are dropped. With three legs, sets 0, 1 and 2
                    // are filled and sets 3 to 5 keep their defaults.
                    for (int i = 0; i < originDestinations.Count; i++)
                    {
                        switch (i)
                        {
                            case 0:
                                mcModel.fromCity = originDestinations[i].OriginStation;
                                mcModel.toCity = originDestinations[i].DestinationStation;
                                // The fixed format and invariant culture keep the string the same
                                // on every device locale; day 5 of month 3 becomes "03/05/"
                                // followed by the four-digit year.
                                mcModel.departDate = originDestinations[i].DepartureDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                break;
                            case 1:
                                mcModel.fromCity1 = originDestinations[i].OriginStation;
                                mcModel.toCity1 = originDestinations[i].DestinationStation;
                                mcModel.departDate1 = originDestinations[i].DepartureDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                break;
                            case 2:
                                mcModel.fromCity2 = originDestinations[i].OriginStation;
                                mcModel.toCity2 = originDestinations[i].DestinationStation;
                                mcModel.departDate2 = originDestinations[i].DepartureDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                break;
                            case 3:
                                mcModel.fromCity3 = originDestinations[i].OriginStation;
                                mcModel.toCity3 = originDestinations[i].DestinationStation;
                                mcModel.departDate3 = originDestinations[i].DepartureDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                break;
                            case 4:
                                mcModel.fromCity4 = originDestinations[i].OriginStation;
                                mcModel.toCity4 = originDestinations[i].DestinationStation;
                                mcModel.departDate4 = originDestinations[i].DepartureDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                break;
                            case 5:
                                mcModel.fromCity5 = originDestinations[i].OriginStation;
                                mcModel.toCity5 = originDestinations[i].DestinationStation;
                                mcModel.departDate5 = originDestinations[i].DepartureDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                break;
                            default:
                                break;
                        }
                    }

                    // The three trip-type flags are set so that only the multi-city one is true.
                    mcModel.isMultiCity = true;
                    mcModel.isRoundTrip = false;
                    mcModel.isOneWay = false;
                    mcModel.adult = newSearch.AdultCount;
                    mcModel.children = newSearch.ChildCount;
                    mcModel.infant = newSearch.InfantCount;
                    // When no currency has been selected, the stored search falls back to "INR".
                    mcModel.currency = this.selectCurrency ?? "INR";
                    // Each flag compares the current booking's discount code with a different
                    // value, so at most one of the four is true; any other code leaves all four
                    // false.
                    mcModel.isSrCitizen = (BookingManager.Instance.Booking.DiscountCode == "SNR") ? true : false;
                    mcModel.isArmedForces = (BookingManager.Instance.Booking.DiscountCode == "DEF") ? true : false;
                    mcModel.isStudent = (BookingManager.Instance.Booking.DiscountCode == "STU") ? true : false;
                    mcModel.isMinor = (BookingManager.Instance.Booking.DiscountCode == "UMNR") ? true : false;

                    // userCode is the profile's Username, or the personal email address when
                    // Username is null. visitorCode below is always the email address.
                    string userEmial = UserManager.Instance.Profile.User.Username ?? UserManager.Instance.Profile?.Person.PersonalEmailAddress.EmailAddress;
                    mcModel.userCode = userEmial;
                    string visitorId = UserManager.Instance.Profile?.Person.PersonalEmailAddress.EmailAddress;
                    mcModel.visitorCode = visitorId;

                    var serealizedValue = JsonConvert.SerializeObject(mcModel);

                    // Both identifiers are passed to the lookup. If the call does not succeed,
                    // nothing is saved or deleted.
                    var resultStatar = await _goResourceService.GetGoStarRecentSearches(userEmial, visitorId);

                    if (resultStatar.DidSucceed)
                    {

                        // The as cast gives null when ResponseObject is not that list type, and
                        // that case is handled the same way as an empty list.
                        var res = resultStatar.ResponseObject as List<GoStarRecentSearchResponse>;

                        if (res == null || res.Count == 0)
                        {
                            await _goResourceService.SaveGoStarRecentSearches(mcModel);
                        }
                        else
                        {
                            // A stored search counts as the same when the origin and destination
                            // of all six leg slots, the three passenger counts and the currency
                            // are equal. Departure dates and discount flags are not compared here.
                            if (!res.Exists(x => x.FromCity == mcModel.fromCity && x.ToCity == mcModel.toCity && x.FromCity1 == mcModel.fromCity1 && x.ToCity1 == mcModel.toCity1
                        && x.FromCity2 == mcModel.fromCity2 && x.ToCity2 == mcModel.toCity2 && x.FromCity3 == mcModel.fromCity3 && x.ToCity3 == mcModel.toCity3
                        && x.FromCity4 == mcModel.fromCity4 && x.ToCity4 == mcModel.toCity4 && x.FromCity5 == mcModel.fromCity5 && x.ToCity5 == mcModel.toCity5
                        && x.AdultCount == mcModel.adult && x.ChildrenCount == mcModel.children
                        && x.InfantCount == mcModel.infant && x.Currency == mcModel.currency))
                            {
                                await _goResourceService.SaveGoStarRecentSearches(mcModel);
                            }
                            else
                            {
                                // A matching entry is removed and then written again rather than
                                // skipped, so the search is kept once instead of duplicated. The
                                // delete is awaited before the save starts.
                                await _goResourceService.DeleteGoStarRecentSearche(mcModel);
                                await _goResourceService.SaveGoStarRecentSearches(mcModel);
                            }
                        }
                    }

                    #endregion
                }
                else
                {
                    #region OW RT SEARCH
                    // A fresh model replaces the one made above, so no values carry over between
                    // the two branches.
                    mcModel = new GoStarRecentSearchesModel();
                    mcModel.fromCity = newSearch.Origin;
                    mcModel.toCity = newSearch.Destination;
                    mcModel.isRoundTrip = newSearch.IsRoundTrip;
                    // isOneWay is always the inverse of IsRoundTrip, so exactly one of the two is
                    // true, and isMultiCity is false.
                    mcModel.isOneWay = newSearch.IsRoundTrip ? false : true;
                    mcModel.isMultiCity = false;
                    mcModel.departDate = newSearch.DepartureDate.Date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                    // The return date is filled from ArrivalDate even when the search is one-way.
                    mcModel.returnDate = newSearch?.ArrivalDate.Date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                    mcModel.adult = newSearch.AdultCount;
                    mcModel.children = newSearch.ChildCount;
                    mcModel.infant = newSearch.InfantCount;
                    mcModel.currency = this.selectCurrency ?? "INR";
                    mcModel.isSrCitizen = (BookingManager.Instance.Booking.DiscountCode == "SNR") ? true : false;
                    mcModel.isArmedForces = (BookingManager.Instance.Booking.DiscountCode == "DEF") ? true : false;
                    mcModel.isStudent = (BookingManager.Instance.Booking.DiscountCode == "STU") ? true : false;
                    mcModel.isMinor = (BookingManager.Instance.Booking.DiscountCode == "UMNR") ? true : false;

                    string userEmial = UserManager.Instance.Profile.User.Username ?? UserManager.Instance.Profile?.Person.PersonalEmailAddress.EmailAddress;
                    mcModel.userCode = userEmial;
                    string visitorId = UserManager.Instance.Profile?.Person.PersonalEmailAddress.EmailAddress;
                    mcModel.visitorCode = visitorId;

                    var serealizedValue = JsonConvert.SerializeObject(mcModel);

                    var resultStatar = await _goResourceService.GetGoStarRecentSearches(userEmial, visitorId);

                    if (resultStatar.DidSucceed)
                    {
                        var res = resultStatar.ResponseObject as List<GoStarRecentSearchResponse>;

                        if (res == null || res.Count == 0)
                        {
                            await _goResourceService.SaveGoStarRecentSearches(mcModel);
                        }
                        else
                        {
                            // Unlike the multi-city match, this one includes the departure and
                            // return date strings. Because the dates are formatted the same way on
                            // both sides, a search on other dates for the same route is saved as a
                            // new entry.
                            if (!res.Exists(x => x.FromCity == mcModel.fromCity && x.ToCity == mcModel.toCity && x.DepartDate == mcModel.departDate && x.ReturnDate == mcModel.returnDate
                                        && x.AdultCount == mcModel.adult && x.ChildrenCount == mcModel.children
                                        && x.InfantCount == mcModel.infant && x.Currency == mcModel.currency))
                            {
                                await _goResourceService.SaveGoStarRecentSearches(mcModel);
                            }
                            else
                            {
                                // Same delete-then-save order as the multi-city branch, used when
                                // an identical one-way or round-trip search is already stored.
                                await _goResourceService.DeleteGoStarRecentSearche(mcModel);
                                await _goResourceService.SaveGoStarRecentSearches(mcModel);
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere above, including in the service calls or the profile lookups,
                // is sent to GoAppCenter and swallowed. The search flow that called this method
                // carries on without a recent-search entry.
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}
