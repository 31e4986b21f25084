/*
 * Booking operations on top of the shared network service: retrieving in-state and out-state
 * bookings, journeys, payments, the price summary, fare rules and check-in requirements, and
 * committing the booking. Each call reports through a Result, and only GetPaymentAttachments also
 * returns the HTTP response.
 */
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;

using Newtonsoft.Json.Linq;

using System.Net.Http;
using System.Threading.Tasks;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services
{
    public interface IBookingService : INetworkService
    {
        /// <summary>
        /// commitRequest is optional and defaults to null.
        /// </summary>
        Task<Result> CommitBooking(CommitRequest commitRequest = null);

        Task<Result<HttpResponseMessage>> GetPaymentAttachments();

        Task<Result> CommitStatus();

        void CreateSnapShot();

        Task<Result> FetchFareRules();

        Task<Result> Reset();

        Task<Result> RetrieveAndUseInStateJourneys();

        Task<Result> RetrieveBookingPayments();

        Task<Result> RetrieveCheckInRequirements();

        Task<Result> RetrieveInStateBooking();

        Task<Result> RetrieveMemberOutStateBooking();

        Task<Result> RetrieveOutStateBooking();

        Task<Result> RetrievePriceSummary();
    }
}
