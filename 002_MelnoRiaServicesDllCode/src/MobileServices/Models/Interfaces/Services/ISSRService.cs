/*
 * Fetches, sells, removes and deletes SSRs and bags, by a single key or a list of keys.
 */
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services
{
    public interface ISSRService : INetworkService
    {
        Task<Result> FetchAllSSRS();

        Task<Result> RemoveBag(string ssrKey);

        Task<Result> RemoveBag(List<string> ssrKeys);

        Task<Result> SellBags();

        /// <summary>
        /// ssrKeys maps each key to an int. getBookingAfterRequest defaults to true and
        /// forceWaveOnSell to false.
        /// </summary>
        Task<Result> SellSsrsByKey(Dictionary<string, int> ssrKeys, bool getBookingAfterRequest = true, bool forceWaveOnSell = false);

        Task<Result> DeleteSsrs(List<string> ssrKeys);

        Task<Result> DeleteSsr(string ssrKey);
    }
}
