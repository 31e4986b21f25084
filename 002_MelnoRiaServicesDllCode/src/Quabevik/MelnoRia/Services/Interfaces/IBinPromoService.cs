/*
 * Asynchronous promo service contract that extends INetworkService. Every operation returns a Task
 * of Result, so callers await it and read the Result rather than getting typed values back.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using Quabevik.MelnoRia.Services.Models;
using System.Threading.Tasks;

namespace Quabevik.MelnoRia.Services.Interfaces
{
    public interface IBinPromoService:INetworkService
    {
        Task<Result> IsPromoAllowed();
        Task<Result> TrackPromoCode(TrackPromoPayload payload);
        Task<Result> ExitPromoAllowed();
        /// <summary>
        /// Account and payment code are passed as plain strings.
        /// </summary>
        Task<Result> IsPromoCodePaymentAllowed(string account,string paymentcode);
        Task<Result> GetAllowedPaymentTypes();
        Task<Result> ApplyPromoAllowed();

        /// <summary>
        /// The only call that takes a promo code itself.
        /// </summary>
        Task<Result> IsCardRestrictedPromoCode(string promoCode);
    }
}
