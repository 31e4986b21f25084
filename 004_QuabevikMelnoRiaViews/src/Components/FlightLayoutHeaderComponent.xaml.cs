/*
 * Exposes the header view's binding context through the IFlightLayoutHeaderComponent interface, so
 * code holding only that interface can set the header's data.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class FlightLayoutHeaderComponent : ContentView, IFlightLayoutHeaderComponent
    {
        public FlightLayoutHeaderComponent ()
        {
            InitializeComponent ();
        }
        object IFlightLayoutHeaderComponent.BindingContext {
			get { return BindingContext; }
			set { BindingContext = value; }
		}

	}
}
