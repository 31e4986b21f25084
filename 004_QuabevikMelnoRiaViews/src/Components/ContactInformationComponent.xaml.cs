/*
 * Code-behind for a content view whose XAML is compiled at build time. Its constructor only loads
 * that markup through InitializeComponent, which must run before any named child element is used.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactInformationComponent : ContentView
    {
        private IHubViewModel vm;

        public ContactInformationComponent()
        {
            InitializeComponent();
        }
    }
}
