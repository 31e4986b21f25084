/*
 * Extends IUserManagerService with two asynchronous calls: one updates a stored payment by key,
 * and the other lists stored payments.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using System.Threading.Tasks;

namespace Quabevik.MelnoRia.Services.Interfaces
{
    public interface IGoUserManagerService : IUserManagerService
    {
        Task<Result> UpdatePersonStoredPayment(string StoredKey);
        Task<Result> GetStoredPaymentsList();
    }
}
