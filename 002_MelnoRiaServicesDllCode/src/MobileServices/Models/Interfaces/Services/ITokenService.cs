/*
 * Creates a token through the network service and reports the outcome through a Result.
 */
using System.Threading.Tasks;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services
{
    public interface ITokenService : INetworkService
    {
        Task<Result> Create();
    }
}
