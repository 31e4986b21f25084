using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    /// <summary>
    /// The day tabs above the availability carousel; the availability view lays it out as a view.
    /// </summary>
    public class IPagerIndicatorTabs : ContentView
    {
    }
}
