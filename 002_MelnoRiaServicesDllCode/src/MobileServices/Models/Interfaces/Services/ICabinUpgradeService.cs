/*
 * Cabin upgrade operations: fetching availability, selling an upgrade or a downgrade by key,
 * building trip requests from lists of keys, checking eligibility and reloading the booking.
 */
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services
{
    public interface ICabinUpgradeService : INetworkService
    {
        Task<Result> FetchCabinUpgradeAvailability();

        Task<Result> SellUpgrade(string upgradeKey);

        Task<Result> Downgrade(string downgradeKey);

        TripUpgradeRequest CreateUpgradeRequest(List<string> upgradeKeys);

        TripDowngradeRequest CreateDowngradeRequest(List<string> upgradeKeys);

        /// <summary>
        /// Journeys arrive as plain objects, so implementers must cast them.
        /// </summary>
        Task<bool> UpgradeAllowed(List<object> journeys);

        Task<Result> ResetAndReloadBooking();

        Task<List<string>> GetCabinUpgradeSsrCodes();
    }
}
