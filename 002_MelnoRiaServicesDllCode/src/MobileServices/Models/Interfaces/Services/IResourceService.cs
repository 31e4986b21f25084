/*
 * Refreshes reference resources and exposes their URLs. It also fetches passenger limits, cabin
 * upgrade settings, and the fee details for a fee code.
 */
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services
{
    public interface IResourceService : INetworkService
    {
        Task<Result> Refresh();

        Task<Result> GetPassengerLimits();

        Task<Result<IList<FeeDetail>>> GetFeeDetails(string feeCode);

        Task<Result> GetCabinUpgradeSettings();

        List<string> ResourceURLs
        {
            get;
        }
    }
}
