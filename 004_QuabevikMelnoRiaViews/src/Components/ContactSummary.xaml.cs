/*
 * Code-behind for a content view that callers can reach through IContactSummary. Its constructor
 * does nothing beyond loading the view's XAML markup through InitializeComponent.
 */
using Quabevik.MelnoRia.Views.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Quabevik.MelnoRia.Views.Interfaces.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class ContactSummary : ContentView, IContactSummary
    {
        public ContactSummary()
        {
            InitializeComponent();
        }
    }
}
