/*
 * Builds the availability sell payload and posts it. It also looks up a discount code per
 * passenger type and checks for and applies a bundle.
 */
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Availability;

using System.Threading.Tasks;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services
{
    public interface ITripService : INetworkService
    {
        AvailabilitySellPayload BuildAvailabilitySellPayload();

        AvailabilitySellModel GetAvailabilitySellModel();

        Task<Result> Post();

        string GetPaxDiscountCode(string PaxType);

        Task<Result> CheckandApplyBundle();
    }
}
