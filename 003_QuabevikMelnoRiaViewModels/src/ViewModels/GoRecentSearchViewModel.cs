/*
 * Shows past flight searches and restores one as the new search. GetRecentSearches chooses the
 * source. For a logged-in user it fetches history from the resource service and converts each
 * response into a GoRecentSearches with up to six legs; otherwise it reads the local database,
 * newest first. Either path fills GoRecentSearcheslist and HasRecentSearches. When an entry is
 * selected, RecentSearchSelected copies its stations, passenger counts, dates, currency and
 * discount code into BookingManager and GoResourceManager, flags the recent-search flow, and then
 * pops the page.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using Xamarin.Essentials;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoRecentSearchViewModel : RecentSearchesViewModel, IRecentSearchesViewModel
    {
        #region Propertymanegment
        private List<RecentSearch> _recentSearches;
        private List<GoRecentSearches> _goRecentSearches;
        private IGoResourceService _goResourceService;
        private bool _hasrecentsearches;

        /// <summary>
        /// Holds the last code produced by filterDiscountType. It is overwritten for each converted
        /// response, so after a load it holds the value for the final item.
        /// </summary>
        public string PaxValue { get; set; }

        public string RecentSearchID { get; set; }
        public override List<RecentSearch> RecentSearches
        {
            get => _recentSearches;
            set
            {
                // After the list changes, the callback recomputes TotalCount for every entry; for
                // example, 2 adults, 1 child and 1 infant give 4.
                SetObservableProperty(ref _recentSearches, value, nameof(RecentSearches), () =>
                {
                    foreach (RecentSearch unit in _recentSearches)
                    {
                        unit.TotalCount = unit.AdultCount + unit.ChildCount + unit.InfantCount;
                    }
                });
            }
        }
        public override bool HasRecentSearches
        {
            get => _hasrecentsearches;
            set
            {
                SetObservableProperty(ref _hasrecentsearches, value);
            }
        }

        public List<GoRecentSearches> GoRecentSearcheslist
        {
            get => _goRecentSearches;
            set
            {
                SetObservableProperty(ref _goRecentSearches, value);
            }
        }
        #endregion
        public override List<RecentSearch> GetRecentSearches()
        {
            // The logged-in path calls an async void method without awaiting it. The list and
            // HasRecentSearches are set only when the service answers, which is after this method
            // has returned.
            if (UserManager.Instance.IsLoggedIn)
            {
                GetLoggedInUserRecentSearches();
            }
            else
            {
                // Guest history comes from the local database, sorted so the newest SearchDateTime
                // is first. HasRecentSearches is false for an empty result.
                GoRecentSearcheslist = GoDatabaseManager.GoInstance.GetRecentSearchesMulticityCompatible()
                                                              .OrderByDescending(o => o.SearchDateTime)
                                                              .ToList();
                HasRecentSearches = GoRecentSearcheslist.Count > 0;
            }
            // Both paths above fill GoRecentSearcheslist rather than this property, which is
            // returned as it currently stands.
            return RecentSearches;
        }

        public override void RecentSearchSelected(SelectedItemChangedEventArgs e)
        {
            try
            {
                // This reset runs before any new values are written, so it cannot overwrite what
                // this selection stores below.
                GoResourceManager.GoInstance.clearRecentInstance();
                // The as cast gives null for an item of another type. The next line then throws,
                // the catch logs the error, and the page is still popped.
                var MulticiturecentSearch = e.SelectedItem as GoRecentSearches;
                // More than one leg means a multi-city search. A single leg, whether one-way or
                // round trip, takes the else branch.
                if (MulticiturecentSearch.OriginDestinationslst.Count > 1)
                {
                    // Multi-city forces IsRoundTrip off and keeps the whole search object, with
                    // its legs and dates, in MulticityGoRecentSearch. Only the first origin and
                    // destination go into BookingManager, and no search dates are set there.
                    BookingManager.Instance.Booking.IsRoundTrip = false;
                    GoResourceManager.GoInstance.IsrecentsearchIsMulticity = true;
                    GoResourceManager.GoInstance.IsRecentflow = true;

                    Xamarin.Forms.Application.Current.Properties["SelectedTrip"] = "MultiCity";
                    // Stations are matched by IATA code against the loaded station list. An
                    // unknown code yields null, which is passed on unchanged.
                    var SelectedOriginStation = ResourcesManager.Instance.Stations.FirstOrDefault((Station arg) => arg.IATACode == MulticiturecentSearch.Origin);
                    var SelectedDestinationStation = ResourcesManager.Instance.Stations.FirstOrDefault((Station arg) => arg.IATACode == MulticiturecentSearch.Destination);
                    BookingManager.Instance.SetSelectedOriginStation(SelectedOriginStation, true);
                    BookingManager.Instance.SetSelectedDestinationStation(SelectedDestinationStation);
                    GoResourceManager.GoInstance.MulticityGoRecentSearch = MulticiturecentSearch;
                    BookingManager.Instance.Booking.AdultCount = MulticiturecentSearch.AdultCount;
                    BookingManager.Instance.Booking.ChildCount = MulticiturecentSearch.ChildCount;
                    BookingManager.Instance.Booking.InfantCount = MulticiturecentSearch.InfantCount;
                    GoResourceManager.GoInstance.DC = MulticiturecentSearch.DiscountTypeCode;
                    GoResourceManager.GoInstance.RecentSearchCurrencyCode = MulticiturecentSearch.CurrencyCode;


                }
                else
                {
                    var SelectedOriginStation = ResourcesManager.Instance.Stations.FirstOrDefault((Station arg) => arg.IATACode == MulticiturecentSearch.Origin);
                    var SelectedDestinationStation = ResourcesManager.Instance.Stations.FirstOrDefault((Station arg) => arg.IATACode == MulticiturecentSearch.Destination);
                    BookingManager.Instance.SetSelectedOriginStation(SelectedOriginStation, true);
                    BookingManager.Instance.SetSelectedDestinationStation(SelectedDestinationStation);
                    BookingManager.Instance.Booking.AdultCount = MulticiturecentSearch.AdultCount;
                    BookingManager.Instance.Booking.ChildCount = MulticiturecentSearch.ChildCount;
                    BookingManager.Instance.Booking.InfantCount = MulticiturecentSearch.InfantCount;
                    BookingManager.Instance.Booking.IsRoundTrip = MulticiturecentSearch.IsRoundTrip;
                    // Only the date part of each date is kept, so any time of day is dropped.
                    BookingManager.Instance.Booking.SearchDepartureDate = MulticiturecentSearch.DepartureDate.Date;
                    BookingManager.Instance.Booking.SearchReturnDate = MulticiturecentSearch.ArrivalDate.Date;
                    // In this branch the passenger counts are also mirrored into
                    // GoResourceManager.
                    GoResourceManager.GoInstance.ADT = MulticiturecentSearch.AdultCount;
                    GoResourceManager.GoInstance.CHD = MulticiturecentSearch.ChildCount;
                    GoResourceManager.GoInstance.INL = MulticiturecentSearch.InfantCount;
                    GoResourceManager.GoInstance.IsRecentflow = true;
                    GoResourceManager.GoInstance.RecentSearchCurrencyCode = MulticiturecentSearch.CurrencyCode;
                    GoResourceManager.GoInstance.DC = MulticiturecentSearch.DiscountTypeCode;
                }

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);

            }
            ((IBaseContentPage)View).Navigation.PopAsync();
        }
        public async void GetLoggedInUserRecentSearches()
        {
            List<GoRecentSearches> RecentSearchesList = new List<GoRecentSearches>();
            try
            {
                // The username falls back to the profile's personal e-mail address when it is
                // null, and the e-mail is also passed separately.
                var username = UserManager.Instance.Profile.User.Username ?? UserManager.Instance.Profile?.Person.PersonalEmailAddress.EmailAddress;
                var email = UserManager.Instance.Profile?.Person.PersonalEmailAddress.EmailAddress;
                _goResourceService = DependencyService.Get<IGoResourceService>();
                var resp = await _goResourceService.GetGoStarRecentSearches(username, email);
                // A failed response or an empty list leaves GoRecentSearcheslist and
                // HasRecentSearches unchanged.
                if (resp.DidSucceed)
                {
                    // The as cast yields null for any other object type. In that case ?.Count > 0
                    // is false, so the response is ignored.
                    var getRecentSearchResponse = resp.ResponseObject as List<GoStarRecentSearchResponse>;
                        if (getRecentSearchResponse?.Count > 0)
                        {
                            int cnt = 0;
                            foreach (var item in getRecentSearchResponse)
                            {
                                GoRecentSearches historyObject = new GoRecentSearches();
                                historyObject.AdultCount = item.adult;
                                historyObject.ChildCount = item.children;
                                historyObject.InfantCount = item.infant;
                                historyObject.IsRoundTrip = item.isRoundTrip;
                                historyObject.CurrencyCode = item.currency;
                                // Besides returning the code, this call also updates PaxValue.
                                historyObject.DiscountTypeCode = filterDiscountType(item);
                                historyObject.Origin = item.fromCity;
                                historyObject.Destination = item.toCity;
                                // Convert.ToDateTime throws on a string it cannot parse. The outer
                                // catch then logs the error, and the whole batch is discarded
                                // because the list is assigned only after the loop.
                                historyObject.DepartureDate = Convert.ToDateTime(item.departDate).Date;
                                historyObject.ArrivalDate = Convert.ToDateTime(item.returnDate).Date;
                                // The first leg is always added, and it is the only leg that
                                // carries ArrivalDate and IsRoundTrip. Its icon code, like those
                                // of the later legs, is chosen by isRoundTrip.
                                historyObject.OriginDestinationslst.Add(

                                         new OriginDestination
                                         {
                                             OriginStation = item.fromCity,
                                             DestinationStation = item.toCity,
                                             DepartureDate = Convert.ToDateTime(item.departDate).Date,
                                             IsRoundTrip = item.isRoundTrip,
                                             TripTypeIconFont = item.isRoundTrip ? "E908" : "E91E",
                                             ArrivalDate = Convert.ToDateTime(item.returnDate).Date
                                         }
                                     );
                                // A further leg is read only when the previous one was present.
                                // fromCity1 through fromCity5 add at most five more legs, six in
                                // all, and an empty fromCity2 stops the chain even if fromCity3 is
                                // set.
                                if (!string.IsNullOrEmpty(item.fromCity1))
                                {
                                    historyObject.OriginDestinationslst.Add(

                                        new OriginDestination
                                        {
                                            OriginStation = item.fromCity1,
                                            DestinationStation = item.toCity1,
                                            DepartureDate = Convert.ToDateTime(item.departDate1).Date,
                                            TripTypeIconFont = item.isRoundTrip ? "E908" : "E91E",
                                        }
                                    );
                                    if (!string.IsNullOrEmpty(item.fromCity2))
                                    {
                                        historyObject.OriginDestinationslst.Add(

                                            new OriginDestination
                                            {
                                                OriginStation = item.fromCity2,
                                                DestinationStation = item.toCity2,
                                                DepartureDate = Convert.ToDateTime(item.departDate2).Date,
                                                TripTypeIconFont = item.isRoundTrip ? "E908" : "E91E",
                                            }
                                        );
                                        if (!string.IsNullOrEmpty(item.fromCity3))
                                        {
                                            historyObject.OriginDestinationslst.Add(

                                                new OriginDestination
                                                {
                                                    OriginStation = item.fromCity3,
                                                    DestinationStation = item.toCity3,
                                                    DepartureDate = Convert.ToDateTime(item.departDate3).Date,
                                                    TripTypeIconFont = item.isRoundTrip ? "E908" : "E91E",
                                                }
                                            );
                                            if (!string.IsNullOrEmpty(item.fromCity4))
                                            {
                                                historyObject.OriginDestinationslst.Add(

                                                    new OriginDestination
                                                    {
                                                        OriginStation = item.fromCity4,
                                                        DestinationStation = item.toCity4,
                                                        DepartureDate = Convert.ToDateTime(item.departDate4).Date,
                                                        TripTypeIconFont = item.isRoundTrip ? "E908" : "E91E",
                                                    }
                                                );
                                                if (!string.IsNullOrEmpty(item.fromCity5))
                                                {
                                                    historyObject.OriginDestinationslst.Add(

                                                        new OriginDestination
                                                        {
                                                            OriginStation = item.fromCity5,
                                                            DestinationStation = item.toCity5,
                                                            DepartureDate = Convert.ToDateTime(item.departDate5).Date,
                                                            TripTypeIconFont = item.isRoundTrip ? "E908" : "E91E",
                                                        }
                                                    );
                                                }
                                            }
                                        }
                                    }
                                }

                                RecentSearchesList.Add(historyObject);
                                cnt++;
                            }
                            GoRecentSearcheslist = new List<GoRecentSearches>();
                            // The converted list replaces the bound one in a single assignment.
                            // HasRecentSearches is raised only here, on a non-empty result, and is
                            // never cleared on this path.
                            GoRecentSearcheslist = RecentSearchesList;
                            HasRecentSearches = true;
                        }
                }
            }
            catch (Exception ex)
            {

                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Maps the response's passenger-type flags to a single discount code. The flags are
        /// checked in a fixed order and the first true one wins: a search flagged as both senior
        /// and student yields SNR, and one with no flags set yields an empty string.
        /// </summary>
        private string filterDiscountType(GoStarRecentSearchResponse res)
        {
            try
            {
                if (res.isArmedForces)
                {

                    PaxValue = "DEF";
                }
                else if (res.isSrCitizen)
                {

                    PaxValue = "SNR";

                }
                else if (res.isStudent)
                {

                    PaxValue = "STU";

                }
                else if (res.isMinor)
                {

                    PaxValue = "UMNR";

                }
                else
                {
                    PaxValue = "";
                }
                return PaxValue;
            }

            catch (Exception ex)
            {
                // On an exception the error is logged and an empty code is returned, leaving
                // PaxValue as it was before the call.
                GoAppCenter.Instance.SendException(ex);
                return "";

            }
        }

    }
}
