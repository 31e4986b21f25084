/*
 * Shows future trips with a view model created for each page instance. Its event subscriptions
 * follow page visibility: they are subscribed with this page's Navigation each time the page
 * appears and unsubscribed each time it disappears.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views
{
    public partial class FutureTripsPage : BaseContentPage, IFutureTripsPage
    {
        private IFutureTripsViewModel _vm;

        public FutureTripsPage() : base(false)
        {
            InitializeComponent();
            _vm = DependencyService.Get<IFutureTripsViewModel>(DependencyFetchTarget.NewInstance);
            _vm.View = this;
            BindingContext = _vm;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _vm.SubscribeToEvents(Navigation);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            _vm.UnSubscribeToEvents();
        }
    }
}
