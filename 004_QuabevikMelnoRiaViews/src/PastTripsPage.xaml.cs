/*
 * Code-behind for a past trips page that binds to its view model and registers itself as that view
 * model's View.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PastTripsPage : BaseContentPage, IPastTripsPage
    {
        IPastTripsViewModel _vm;
        public PastTripsPage(): base(false)
        {
            InitializeComponent();
            // NewInstance gives each page its own view model, unlike the shared global instance
            // the other pages get.
            _vm = DependencyService.Get<IPastTripsViewModel>(DependencyFetchTarget.NewInstance);
            _vm.View = this;
            this.BindingContext = _vm;
        }
    }
    
}
