/*
 * Seat map operations: fetching the map for a journey index, and selling, deleting and
 * auto-assigning seats, optionally by segment keys with a primary passenger.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services
{
    public interface ISeatMapService : INetworkService
    {
        Task<Result> DeleteSeats();

        Task<Result> FetchSeatMaps(int journeyIndex);

        Task<Result> RetrieveAndUseInStatePassengerSeat(string passengerKey);

        /// <summary>
        /// passengerSeats is optional and defaults to null, and waiveFees below defaults to false.
        /// </summary>
        Task<Result> SellSeats(IEnumerable<PassengerSeat> passengerSeats = null);

        Task<Result> AutoAssignSeats();

        Task<Result> AutoAssignSeatsBySegments(List<string> segmentKeys, string primaryPassengerKey, bool waiveFees = false);
    }
}
