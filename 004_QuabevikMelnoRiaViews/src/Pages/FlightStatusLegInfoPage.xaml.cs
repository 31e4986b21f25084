/*
 * Shows flight-leg details. Init inflates the XAML, fetches a new leg view model, hands it this
 * page and the legs, binds it, and then calls BuildIt. The parameterless constructor does none of
 * this, so Init must be called before the page is used.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class FlightStatusLegInfoPage : BaseContentPage, IFlightStatusLegInfoPage
    {
        private Interfaces.ViewModels.IFlightStatusLegViewModel vm;

        public StackLayout Root => root;

        public Button ContinueButton => continueButton;

        public FlightStatusLegInfoPage() : base(false)
        {
        }

        public FlightStatusLegInfoPage(object legs) : base(false)
        {
            Init(legs);
        }

        public void Init(object legs)
        {
            InitializeComponent();
            vm = DependencyService.Get<Interfaces.ViewModels.IFlightStatusLegViewModel>(DependencyFetchTarget.NewInstance);
            vm.View = this;
            // The legs are loaded before BindingContext is set, so the bindings first evaluate
            // against loaded data.
            vm.LoadLegs(legs);
            BindingContext = vm;
            vm.BuildIt();
        }

    }
}
