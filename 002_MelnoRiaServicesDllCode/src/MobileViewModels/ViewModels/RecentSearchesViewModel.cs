/*
 * Shows the newest saved flight searches and turns a tapped search back into the booking's current
 * search. Init loads up to five searches from DatabaseManager through GetRecentSearches, and
 * assigning them fills each item's passenger total. RecentSearchSelected copies the chosen
 * search's stations, passenger counts, trip type and dates into BookingManager, then pops this
 * page. View must be set before a selection arrives, because the pop goes through it.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class RecentSearchesViewModel : BaseViewModel, IRecentSearchesViewModel
    {
        private bool _hasRecentSearches;
        private List<RecentSearch> _recentSearches;

        public virtual List<RecentSearch> RecentSearches { get => _recentSearches; 
            // This callback runs after the new list is stored and writes TotalCount on every item.
            // For example, 2 adults, 1 child and 1 infant give 4.
            set => SetObservableProperty(ref _recentSearches, value, delegate
            {
                foreach (var recentSearch in _recentSearches)
                {
                    recentSearch.TotalCount = recentSearch.AdultCount + recentSearch.ChildCount + recentSearch.InfantCount;
                }
            }); }
        public virtual bool HasRecentSearches { get => _hasRecentSearches; 
            set => SetObservableProperty(ref _hasRecentSearches, value); }
        public virtual IRecentSearchesPage View { get; set; }

        public RecentSearchesViewModel() : base(false, false)
        {
            Title = AppResources.RecentSearchesHeader;
        }

        public virtual void RecentSearchSelected(SelectedItemChangedEventArgs e)
        {
            // The cast yields null for any selected item that is not a RecentSearch.
            var recentSearch = e.SelectedItem as RecentSearch;

            // Stations are matched by exact IATA code, and FirstOrDefault gives null when no
            // station matches.
            var originAirport = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == recentSearch.Origin);
            var destinationAirport = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == recentSearch.Destination);

            BookingManager.Instance.SetSelectedOriginStation(originAirport, true);
            BookingManager.Instance.SetSelectedDestinationStation(destinationAirport);
            BookingManager.Instance.Booking.AdultCount = recentSearch.AdultCount;
            BookingManager.Instance.Booking.ChildCount = recentSearch.ChildCount;
            BookingManager.Instance.Booking.InfantCount = recentSearch.InfantCount;

            BookingManager.Instance.Booking.IsRoundTrip = recentSearch.IsRoundTrip;
            // Past dates are moved to the present. A departure dated yesterday becomes
            // DateTime.Now, and today or any later date is kept as saved, so a replayed search
            // never starts in the past. The return date follows the same rule.
            BookingManager.Instance.Booking.SearchDepartureDate = recentSearch.DepartureDate.Date < DateTime.Now.Date ? DateTime.Now :
                                                                                                                   recentSearch.DepartureDate;
            BookingManager.Instance.Booking.SearchReturnDate = recentSearch.ArrivalDate.Date < DateTime.Now.Date ? DateTime.Now :
                                                                                                                   recentSearch.ArrivalDate;

            // The pop is not awaited, and it runs after the booking has been updated.
            View.Navigation.PopAsync();
        }

        public override void Init()
        {
            RecentSearches = GetRecentSearches();
        }

        /// <summary>
        /// Sorts by SearchDateTime from newest to oldest and keeps the first five. With eight
        /// stored searches, the three oldest are dropped. HasRecentSearches is set as a side
        /// effect.
        /// </summary>
        public virtual List<RecentSearch> GetRecentSearches()
        {
            const int dbSearchLimit = 5;

            var recentSearches = DatabaseManager.Instance.GetRecentSearches().OrderByDescending(o => o.SearchDateTime).Take(dbSearchLimit).ToList();

            HasRecentSearches = recentSearches.Count > 0;

            if (HasRecentSearches)
            {
                foreach (var item in recentSearches)
                {
                    // The saved dates are converted to local time once, at load, so the
                    // comparisons in RecentSearchSelected use local dates.
                    item.DepartureDate = item.DepartureDate.ToLocalTime();
                    item.ArrivalDate = item.ArrivalDate.ToLocalTime();
                }
            }

            return recentSearches;
        }
    }
}
