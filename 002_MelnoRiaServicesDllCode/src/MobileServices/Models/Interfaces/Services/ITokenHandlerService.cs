/*
 * Reacts to token expiry in two parts: data and UI.
 */
namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services
{
    public interface ITokenHandlerService
    {
        void HandleDataOnTokenExpiration();
        void HandleUIOnTokenExpiration();
    }
}
