using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// The lowest fare of a day, bound to a low fare item.
    /// </summary>
    public class GoLowFareItem : Label, ILowFareLabel
    {
        public GoLowFareItem()
        {
            HorizontalTextAlignment = TextAlignment.Center;
            this.SetBinding(TextProperty, "FareAmount");
        }
    }
}
