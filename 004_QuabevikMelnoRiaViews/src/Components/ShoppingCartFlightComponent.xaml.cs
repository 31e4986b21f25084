/*
 * Shows a flight's summary in the shopping cart by letting an IShoppingCartViewModel fill three
 * stack layouts declared in the XAML. The view exposes those layouts through read-only properties.
 * Whenever its binding context becomes a cart view model, it hands itself to that model and asks
 * it to build the content.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class ShoppingCartFlightComponent : ContentView, IShoppingCartFlightComponent
    {
        private IShoppingCartViewModel _vm;

        public StackLayout OtherFeesSummary
        {
            get
            {
                return otherFeesSummary;
            }
        }

        public StackLayout OutboundSummary
        {
            get
            {
                return outboundSummary;
            }
        }

        public StackLayout ReturnSummary
        {
            get
            {
                return returnSummary;
            }
        }

        public ShoppingCartFlightComponent()
        {
            InitializeComponent();

            // This runs on every binding context change, so a new or replaced view model rebuilds
            // the summaries. A context of any other type leaves _vm null and does nothing.
            this.BindingContextChanged += ((sender, e) =>
            {
                _vm = BindingContext as IShoppingCartViewModel;
                if (_vm != null)
                {
                    // View must be set before BuildView, because building reaches the
                    // OtherFeesSummary, OutboundSummary and ReturnSummary layouts through this
                    // reference.
                    _vm.View = this;
                    _vm.BuildView(); 
                }
            });
        }
    }
}
