using System.Threading.Tasks;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Extensions
{
    /// <summary>
    /// Small effects and settings on views.
    /// </summary>
    public static class ViewExtensions
    {
        /// <summary>
        /// Briefly shrinks the view and lets it spring back, to acknowledge a tap.
        /// </summary>
        public static async Task BounceViewComponent(this View view)
        {
            await view.ScaleTo(0.95, 50, Easing.CubicOut);
            await view.ScaleTo(1, 50, Easing.CubicIn);
        }

        public static void SetFont(this Label label, string fontFamily)
        {
            label.FontFamily = fontFamily;
        }
    }
}
