/*
 * A content view with no logic beyond building its XAML layout.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class SelectedWeaponComponent : ContentView
    {
        public SelectedWeaponComponent()
        {
            InitializeComponent();
        }
    }
}
