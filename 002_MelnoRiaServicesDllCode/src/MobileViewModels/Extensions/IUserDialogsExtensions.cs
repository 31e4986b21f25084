/*
 * Extension methods that show and hide the loading indicator, both acting on the shared
 * UserDialogs.Instance rather than the extended object.
 */
using Acr.UserDialogs;
using System.Threading;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.Extensions
{
    /// <summary>
    /// Acr User Dialogs Extensions
    /// </summary>
    internal static class IUserDialogsExtensions
    {
        static CancellationTokenSource cts = default;
        static CancellationToken ct = default;

        public static void ShowLoadingWithTimeout(
            this IUserDialogs iUserDialogs,
            string title = null,
            MaskType? maskType = null,
            int timeout = 30000)
        {
            // Only the title and mask type reach the dialog, and the indicator stays up until
            // HideLoadingWithTimeout is called.
            UserDialogs.Instance.ShowLoading(title, maskType);
        }

        /// <summary>
        /// Hide the loading
        /// </summary>
        public static void HideLoadingWithTimeout(this IUserDialogs iUserDialogs)
        {
            // Hides whatever loading indicator the shared instance is showing.
            UserDialogs.Instance.HideLoading();
        }

    }
}
