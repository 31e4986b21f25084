/*
 * A XAML-defined ContentView that lets callers holding only the component interface read and set
 * its binding context.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Quabevik.MelnoRia.Views.Interfaces.Components;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FlightStatusLegLayoutHeaderComponent : ContentView, IFlightStatusLegLayoutHeaderComponent
    {
		public FlightStatusLegLayoutHeaderComponent ()
		{
			InitializeComponent ();
		}

		/// <summary>
		/// Explicit implementation, reachable only through the interface; it forwards to the view's
		/// own BindingContext, which Xamarin.Forms passes down to child elements.
		/// </summary>
		object IFlightStatusLegLayoutHeaderComponent.BindingContext
		{
			get { return base.BindingContext; }
			set { base.BindingContext = value; }
		}
	}
}
