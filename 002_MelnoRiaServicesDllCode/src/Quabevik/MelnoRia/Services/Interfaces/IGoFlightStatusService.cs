/*
 * Network service contract with two parameterless asynchronous queries, for flight status and time
 * zones, each yielding a Result.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using System.Threading.Tasks;

namespace Quabevik.MelnoRia.Services.Interfaces
{
    public interface IGoFlightStatusService:INetworkService
    {
        Task<Result> GetFlightStatus();
        Task<Result> GetTimeZones();
    }
}
