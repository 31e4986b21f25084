/*
 * Supplies an ITokenHandlerService whose two token-expiration hooks do nothing, so subclasses
 * override them to handle data and UI.
 */
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Handler
{
    public class TokenHandlerService : ITokenHandlerService
    {
        public virtual void HandleDataOnTokenExpiration()
        {
        }

        public virtual void HandleUIOnTokenExpiration()
        {
        }
    }
}
