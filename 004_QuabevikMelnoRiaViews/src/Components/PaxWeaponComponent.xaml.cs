/*
 * Hosts the passenger weapon layout defined in XAML and adds no behaviour.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class PaxWeaponComponent : ContentView
    {
        public PaxWeaponComponent()
        {
            InitializeComponent();
        }
    }
}
