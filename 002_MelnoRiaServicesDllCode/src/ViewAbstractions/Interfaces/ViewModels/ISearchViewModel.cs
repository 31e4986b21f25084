/*
 * Declares the contract for the flight search form. It holds adult, child and infant counts, each
 * with min and max bounds, and a round-trip choice. It also holds departure and return dates with
 * their earliest allowed values, and the selected origin and destination stations.
 * ValidateViewModel returns a bool check of the form, while SearchFlights and RecentSearches run
 * asynchronously.
 */
using System;
using System.Windows.Input;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface ISearchViewModel
    {
        int AdultCount { get; set; }
        ICommand CalculatePassengerLimitsCommand { get; }
        int ChildCount { get; set; }
        ICommand HandleTripTypeSelectionCommand { get; }
        int InfantCount { get; set; }
        bool IsRoundTrip { get; set; }
        int MaxAdultCount { get; set; }
        int MaxChildCount { get; set; }
        int MaxInfantCount { get; set; }
        int MinAdultCount { get; set; }
        int MinChildCount { get; set; }
        DateTime MinimumAllowedSearchDepartureDate { get; set; }
        DateTime MinimumAllowedSearchReturnDate { get; set; }
        int MinInfantCount { get; set; }
        DateTime SearchDepartureDate { get; set; }
        DateTime SearchReturnDate { get; set; }
        IStationViewModel SelectedDestinationStation { get; set; }
        /// <summary>
        /// A settable Action beside each station property lets a caller swap in the logic used to
        /// assign that station.
        /// </summary>
        Action<IStationViewModel> SelectedDestinationStationSetter { get; set; }
        IStationViewModel SelectedOriginStation { get; set; }
        Action<IStationViewModel> SelectedOriginStationSetter { get; set; }
        ISearchPage View { get; set; }

        void Init();

        bool ValidateViewModel();

        void CreateAnimatedDateSelectors();
        void ClearBookingManager();
        void SearchPageAppearing();
        System.Threading.Tasks.Task SearchFlights();
        void ShowMoreOptions();
        System.Threading.Tasks.Task RecentSearches();
    }
}
