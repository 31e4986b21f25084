using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Utilities
{
    /// <summary>
    /// Brand colours used by views built in code.
    /// </summary>
    public static class GoColorConstants
    {
        public static readonly Color DarkBlue = Color.FromHex("#00569B");
    }
}
