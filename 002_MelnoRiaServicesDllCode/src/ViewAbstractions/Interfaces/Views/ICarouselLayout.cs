using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    /// <summary>
    /// The carousel of availability days; the availability view lays it out as a view.
    /// </summary>
    public class ICarouselLayout : ContentView
    {
    }
}
