/*
 * Contract for one booked journey in a list: read-only route, times, duration and flight type,
 * plus a record-locator sell key and reservation number. Commands lead to itinerary, manage
 * booking, boarding pass, flight information and retrieve-and-check-in, alongside methods that
 * take an untyped argument.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System;
    using System.Windows.Input;
    using Models;
    
    public interface IJourneyViewModel
    {
        ICommand ProceedToRetrieveAndCheckInCommand { get; set; }

        #region Proceed Commands
        ICommand ProceedToItineraryCommand { get; set; }
        ICommand ProceedToManageBookingCommand { get; set; }
        ICommand ProceedToBoardingPassCommand { get; set; }
        ICommand ProceedToFlightInformationCommand { get; set; }
        #endregion

        string Origin { get; }

        string Destination { get; }

        DateTime StandardTimeOfDeparture { get; }

        DateTime StandardTimeOfArrival { get; }

        string Duration { get; }

        /// <summary>
        /// A string here, while IFlightViewModel uses the FlightType enum.
        /// </summary>
        string JourneyFlightType { get; }

        string FlightDesignators { get; set; }

        string RecordLocatorSellKey { get; }
        
        string ReservationNumber { get; set; }

        /// <summary>
        /// CheckinAutomation: Identifies whether to show or hide status Banner, used on retrieve journey list page.
        /// </summary>
        bool IsStatusBannerVisible { get; set; }

        void NavigateToBoardingPassPage();

        /// <summary>
        /// The object parameter matches the untyped parameter that ICommand.Execute passes.
        /// </summary>
        void ShowFlightInformation(object o);

        void ManageBooking(object o);

        void RetrieveItinerary(object o);

        void RetrieveAndCheckIn(object o);
    }
}
