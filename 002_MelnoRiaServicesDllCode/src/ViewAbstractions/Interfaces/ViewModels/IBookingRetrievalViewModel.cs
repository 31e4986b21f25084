/*
 * Booking retrieval form: a reservation number plus lookup by email, name or card number. Each
 * field has a completeness flag, and the form has a type selection command and a retrieve command.
 * LoadBookingRetrieval takes a flag string, as BookingRetrievalFlag holds one.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

using System.Windows.Input;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IBookingRetrievalViewModel : IBaseViewModel
    {
        string BookingRetrievalFlag { get; set; }
        string CardNumber { get; set; }
        string Email { get; set; }
        string FirstName { get; set; }
        ICommand HandleRetrievalTypeSelectionCommand { get; }
        bool IsCardNumberComplete { get; set; }
        bool IsEmailComplete { get; set; }
        bool IsEmailSelected { get; set; }
        bool IsFirstNameComplete { get; set; }
        bool IsLastNameComplete { get; set; }
        bool IsNameSelected { get; set; }
        string LastName { get; set; }
        string ReservationNumber { get; set; }
        ICommand RetrieveBookingCommand { get; }
        string SubNote { get; set; }

        IBookingRetrievalPage View { get; set; }

        void LoadBookingRetrieval(string bookingRetrievalFlag);

        /// <summary>
        /// Returns a bool, and validationState is assigned on every normal return because C#
        /// requires out parameters to be set.
        /// </summary>
        bool CheckinRulesSatisfied(out string validationState);

        void SubscribeToNavigationEvents();

        void UnSubscribeToNavigationEvents();
    }
}
