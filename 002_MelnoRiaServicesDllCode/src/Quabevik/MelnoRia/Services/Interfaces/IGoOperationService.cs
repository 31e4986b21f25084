/*
 * Network service contract for two asynchronous operations that return Result: sending a boarding
 * pass built from a request payload, and BP05EmailService, keyed by a long check-in id.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using Quabevik.MelnoRia.Services.Models;
using System.Threading.Tasks;

namespace Quabevik.MelnoRia.Services.Interfaces
{
    public interface IGoOperationService : INetworkService
    {
        Task<Result> SendBoardingPass(MelnoRiaBoardingPassRequest PayloadRequest);
        Task<Result> BP05EmailService(long pnrCheckInId);
    }
}
