/*
 * Gives the shared passenger service helper its bag SSRs by reading a string array from the
 * Xamarin.Forms application resources.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Services.Helpers
{
    public class GoPassengerServiceHelper : PassengerServiceHelper, IPassengerServiceHelper
    {
        public override string[] GetBagSsrs()
        {
            // The "as" cast yields null if the "ALLBAGS" resource is not a string array.
            return Application.Current.Resources["ALLBAGS"] as string[];
        }
    }
}
