/*
 * Analytics events raised across the app, one method per user action or screen, from registration
 * and login through search, passenger details, payment and check-in. Each method takes plain
 * strings and optional dates rather than domain objects.
 */
using System;
using Quabevik.MelnoRia.ViewModels.Utilities;

namespace Quabevik.MelnoRia.ViewModels.Interfaces
{
    public interface INetCoreAnalytics
    {
        void Register(string email);

        void Login(string email);

        void Logout(string email);

        void BookFlight(string email);

        /// <summary>
        /// Dates are nullable so events can be sent without departure or return dates, and the trip
        /// type is the only enum argument in the interface.
        /// </summary>
        void SearchFlight(TripTypes tirptype, string sourcecity, string destinationncity, DateTime? depDate, DateTime? returnDate, string passengerType, string userid);
        void FlightResult(string travelclass, string from, string to, DateTime? departureDate);
        /// <summary>
        /// Amounts such as revenue and ticket value, and the passenger count, are passed as strings
        /// alongside a separate currency code.
        /// </summary>
        void PassDetails(string firstname, string lastname, DateTime? dob, string email, string mobile, string gender, string Country, string city, string nationality, string from, string to, string title,
            string trip_type, string FareType, DateTime? departureDate, string revenue, string paxCount, string ticket_value, string src, string currency, DateTime? returnDate);
        void Thankyoupage(string trip_type, string sourcecity, string destinationcity, DateTime? departureDate, DateTime? returndate, string currency, string ticketValue);
        void PaymentFailure(string trip_type, string sourcecity, string destinationcity, DateTime? departureDate, DateTime? returndate, string PNR, string currency, string ticket_value, string Paymentstatus);

        void PaymentGateway(string totalamount, string gatewayname, string src, string sourcecity, string destinationcity, DateTime? departdate, DateTime? returndate, string ticket_value, string currency);
        /// <summary>
        /// Each add-on flag in Personalise is passed as a string, not a bool.
        /// </summary>
        void Personalise(string Isseat, string prebookrefreshment, string baggage, string prioritycheckin, string insurance, string seatselected, string weapons, string seatno, string promocode);
        void ReviewAndConfirm(string from, string to, DateTime? departureDate, DateTime? retrunDate, string ticketvalue, string currency);
        void CheckIn(string ischeckin, string email, string seatsselected, string refreshmentsadded, string baggageadded);
        void FlightSchedule(string from, string to);
        /// <summary>
        /// Takes an email and a PNR string.
        /// </summary>
        void ManageBooking(string Email, string PNR);
        /// <summary>
        /// The email argument is optional and defaults to null.
        /// </summary>
        void HomePageNetCore(string Email = null);
        void ProfileUpdate(string firstname, string lastname, DateTime? dob, string email, string mobile, string gender, string city, string nationality);
    }
}
