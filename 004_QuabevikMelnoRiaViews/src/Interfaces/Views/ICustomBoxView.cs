/*
 * Styling surface for a bordered box, covering corner radius, border colour and thickness, shadow,
 * sizing and layout options.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Interfaces.Views
{
    public interface ICustomBoxView
    {
        double BorderRadius { get; set; }
        Color BorderColor { get; set; }
        double BorderThickness { get; set; }
        bool HasShadow { get; set; }
        double MinimumHeightRequest { get; set; }
        double HeightRequest { get; set; }
        LayoutOptions HorizontalOptions { get; set; }
        /// <summary>
        /// Set-only here, so a control with an ordinary get/set BackgroundColor still satisfies it.
        /// </summary>
        Color BackgroundColor { set; }
    }
}
