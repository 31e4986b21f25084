using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    /// <summary>
    /// The app's list view.
    /// </summary>
    public class CustomListView : ListView
    {
    }
}
