/*
 * Check-in and boarding pass retrieval, either by journey sell key or for the current user.
 */
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services
{
    public interface ICheckInService : INetworkService
    {
        Task<Result> PostCheckIn();

        /// <summary>
        /// shouldRetrieveAll is optional and false unless passed.
        /// </summary>
        Task<Result> RetrieveBoardingPassesByJourney(string journeySellKey, bool shouldRetrieveAll = false);

        Task<Result> RetrieveUserBoardingPasses();

        BoardingPassFilterRequest ConstructBoardingPassFilterRequest();
    }
}
