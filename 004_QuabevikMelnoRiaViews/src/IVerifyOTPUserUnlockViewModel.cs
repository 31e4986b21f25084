/*
 * View-model contract for OTP entry in the user-unlock flow. It subscribes to and unsubscribes
 * from navigation events, and ResendOTP returns an awaitable Result.
 */
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views
{
    public interface IVerifyOTPUserUnlockViewModel
    {
        IVerifyOTPUserUnlock View { get; set; }
        void SubscribeToNavigationEvents();

        void Unsubscribe();

        Task<Result> ResendOTP();
    }
}
