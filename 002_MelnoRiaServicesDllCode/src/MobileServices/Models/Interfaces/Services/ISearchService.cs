/*
 * Builds the search payloads and the query collection for flight availability, and runs the
 * search. The three UpdatePassengers overloads apply passenger data to each payload kind.
 */
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Availability;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Passengers;

using System.Threading.Tasks;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services
{
    public interface ISearchService : INetworkService
    {
        LowFareAvailabilityPayload BuildLowFareSearchPayLoad();


        MobileAbstractions.Utilities.UriQueryCollection BuildSearchQueries();

        SimpleLowFareSearchPayload BuildSimpleLowFareSearchPayLoad();

        /// <summary>
        /// isMultiDaySearch is optional and false by default.
        /// </summary>
        SimpleSearchPayLoad BuildSimpleSearchPayload(bool isMultiDaySearch = false);

        Task<Result> Search();

        void UpdatePassengers(SimpleSearchPayLoad simpleSearch);

        void UpdatePassengers(SimpleLowFareSearchPayload simpleLowFareSearch);

        void UpdatePassengers(LowFareAvailabilityPayload payload);
    }
}
