/*
 * Extends ISSRService and INetworkService with asynchronous sell and remove calls for wheelchairs,
 * priority check-in, special passenger types, bundles and booking SSRs, plus one synchronous SSR
 * detail lookup. The file also defines the CFEENotAvaliableMode enum.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using Quabevik.MelnoRia.Services.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Quabevik.MelnoRia.Services.Interfaces
{
    public interface IGoSsrService : ISSRService, INetworkService
    {
        Task<Result> SellWheelChairsAsync(List<PassengerWheelChair> passengersToSellWheelChair);
        Task<Result> RemoveWheelChairAsnyc(List<PassengerWheelChair> passengersToRemoveWheelChair);
        /// <summary>
        /// Single-passenger overload of the list-based wheelchair removal above.
        /// </summary>
        Task<Result> RemoveWheelChairAsnyc(PassengerWheelChair passengerToRemoveWheelChair);
        Task<Result> SellPriorityCheckInAsync(Dictionary<string, string> passengerKeysToSellPriority);
        Task<Result> RemovePriorityCheckInAsnyc(Dictionary<string, string> passengerKeysToRemovePriority);
        /// <summary>
        /// Its name ends in Async while the dictionary variant above ends in Asnyc, so the two are
        /// separate methods rather than overloads.
        /// </summary>
        Task<Result> RemovePriorityCheckInAsync(string passengerKeyToRemovePriority);
        Task<Result> SellSpecialPaxTypeAsync();
        Task<Result> RemoveSpecialPaxTypeAsnyc();
        Task<Result> SellBundleSsrsAsync(Journey journey);
        /// <summary>
        /// Synchronous, returning a string-keyed dictionary of SsrDetail for one SSR code, station
        /// pair, passenger key and departure time.
        /// </summary>
        Dictionary<string, SsrDetail> GetSsrDetailFromLegSsrs(
                    string ssrCode,
                    string departureStation,
                    string arrivalstation,
                    string passengerKey,
                    System.DateTime DepartureTime
                    );

        /// <summary>
        /// Takes a list of passenger SSR key strings and a currency string.
        /// </summary>
        Task<Result> SellBookingSsrs(List<string> ListPassSSrKeys,string Currency);
    }
}

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// No explicit values are given, so None is 0 and also the default value, and
    /// RoundTripOnlyReturn is 4.
    /// </summary>
    public enum CFEENotAvaliableMode
    {
        None,
        OneWay,
        RoundTrip,
        RoundTripOnlyDeparture,
        RoundTripOnlyReturn,
    }
}
