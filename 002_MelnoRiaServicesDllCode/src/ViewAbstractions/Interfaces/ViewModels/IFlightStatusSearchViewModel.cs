/*
 * Contract for a flight status search, either by flight number or by origin and destination
 * cities, switched through IsSearchByCities. It holds the departure date, both stations and the
 * selection commands. ValidateViewModel returns a bool, and CheckFlightStatus returns a Task the
 * caller should await.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System;
    using System.Dynamic;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Views;
    using Xamarin.Forms;
    
    public interface IFlightStatusSearchViewModel
    {
        DateTime DepartureDate { get; set; }

        string FlightNumber { get; set; }

        ICommand HandleDateSelectionCommand { get; }

        ICommand HandleSearchMethodSelectionCommand { get; }

        bool IsSearchByCities { get; set; }

        IFlightStatusPage View { get; set; }

        IStationViewModel SelectedDestinationStation { get; set; }

        /// <summary>
        /// The setter delegates let other code assign a station through a callback rather than
        /// through the property itself.
        /// </summary>
        Action<IStationViewModel> SelectedDestinationStationSetter { get; set; }

        IStationViewModel SelectedOriginStation { get; set; }

        Action<IStationViewModel> SelectedOriginStationSetter { get; set; }

        string CreateNotFoundMessage();

        void Init();

        bool ValidateViewModel();

        Task CheckFlightStatus();
    }
}
