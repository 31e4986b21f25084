using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities
{
    /// <summary>
    /// Sends MessagingCenter messages on the main thread, so that subscribers may touch the UI.
    /// </summary>
    public static class MessagingCenterWrapper
    {
        public static void SendOnMainThread<TSender>(TSender sender, string message) where TSender : class
        {
            Device.BeginInvokeOnMainThread(() => MessagingCenter.Send(sender, message));
        }

        public static void SendOnMainThread<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class
        {
            Device.BeginInvokeOnMainThread(() => MessagingCenter.Send(sender, message, args));
        }
    }
}
