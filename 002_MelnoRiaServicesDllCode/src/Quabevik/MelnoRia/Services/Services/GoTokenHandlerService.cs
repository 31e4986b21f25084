using MelnoRia.Services.DllCode.MobileViewModels.Services.Handler;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;

namespace Quabevik.MelnoRia.Services.Services
{
    /// <summary>
    /// What the airline app does when the API session token expires or cannot be renewed: the
    /// signed-in member's data and the booking in progress belonged to that session and are
    /// dropped. The screen is left as is; the failed call reports the expired session itself.
    /// </summary>
    public class GoTokenHandlerService : TokenHandlerService
    {
        public override void HandleDataOnTokenExpiration()
        {
            UserManager.Instance.ClearProfile();
            BookingManager.Instance.Clear();
        }
    }
}
