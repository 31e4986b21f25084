/*
 * Fetches flight status through the shared network request methods.
 */
using System.Threading.Tasks;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services
{
    public interface IFlightStatusService : INetworkService
    {
        Task<Result> GetFlightStatus();
    }
}
