/*
 * Passenger operations: building the passengers payload from adult payloads and string-keyed
 * infant payloads, updating passengers, and adding, editing or refreshing travel documents by
 * passenger key.
 */
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Passengers;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services
{
    public interface IPassengerService : INetworkService
    {
        Task<Result> AddTravelDocument(string passengerKey);

        /// <summary>
        /// Returns void, so its work shows only through the passed-in collections or the service's
        /// own state.
        /// </summary>
        void BuildPassengersPayload(List<PassengerPayload> passengersPayload, Dictionary<string, InfantPayload> infantPassengerPayload);

        Task<Result> EditTravelDocument(string passengerKey);

        PassengersModel GetPassengersModel();

        Task<Result> Put();

        Task<Result> RefreshTravelDocuments(string passengerKey);

        Task<Result> RetrievePassengerKeys();

        Task<Result> UpdatePassengers();
    }
}
