/*
 * Applies, removes or validates a promotion code, each reporting through a Result.
 */
using System.Threading.Tasks;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services
{
    public interface IPromotionService : INetworkService
    {
        Task<Result> Apply();

        Task<Result> Remove();

        Task<Result> ValidatePromoCode(string promocode);
    }
}
