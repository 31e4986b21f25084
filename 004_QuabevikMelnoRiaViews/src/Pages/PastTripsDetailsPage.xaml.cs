/*
 * Loads the page's XAML, then binds it to a view model that also holds a reference back to this
 * page.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Pages
{

    public partial class PastTripsDetailsPage : BaseContentPage, IPastTripsDetailsPage
    {
        private IPastTripsDetailsViewModel _vm;

        public PastTripsDetailsPage() : base(false)
        {
            InitializeComponent();

            // NewInstance gives each page its own view model rather than one shared instance.
            _vm = DependencyService.Get<IPastTripsDetailsViewModel>(DependencyFetchTarget.NewInstance);
            _vm.View = this;
            BindingContext = _vm;
        }
    }
}
