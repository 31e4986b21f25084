/*
 * Holds two shared Xamarin.Forms commands that navigate by sending messages on the MASTERDETAIL
 * topic through MessagingCenterWrapper on the main thread.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using static MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.Utilities
{
    public static class GoCommands
    {
        /// <summary>
        /// Clears the shared BookingManager state before it requests the home view.
        /// </summary>
        public static Command NavigateHomeCommand { get; set; } = new Command(() =>
        {
            BookingManager.Instance.Clear();
            MessagingCenterWrapper.SendOnMainThread(new Message("NavigateTo_Home"), Topics.MASTERDETAIL);
        });
        
        /// <summary>
        /// Ignores its parameter and leaves booking state intact.
        /// </summary>
        public static Command NavigateFlightSearch { get; set; } = new Command(x =>
            MessagingCenterWrapper.SendOnMainThread(new Message("NavigateTo_SearchView"), Topics.MASTERDETAIL));
    }
}
