/*
 * Page for flight legs whose XAML is loaded in Init, not in the parameterless constructor. Init
 * links a new view model to the page, hands it the legs, binds it and lets it build the content.
 * The view model can reach the page's root layout and continue button through the Root and
 * ContinueButton properties.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class FlightInfoPage : global::MelnoRia.Services.DllCode.ViewAbstractions.Pages.BaseContentPage, global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.IFlightInfoPage

    {
        IFlightInfoViewModel vm;

        public Xamarin.Forms.StackLayout Root
        {
            get { return root; }
        }

        public Button ContinueButton
        {
            get { return continueButton; }
        }

        /// <summary>
        /// Leaves the page empty; Init must be called before use, or Root and ContinueButton stay
        /// null.
        /// </summary>
        public FlightInfoPage() : base(false)
        {

        }

        public FlightInfoPage(object legs) : base(false)
        {
            Init(legs);
        }

        public void Init(object legs)
        {

            InitializeComponent();

            vm = DependencyService.Get<IFlightInfoViewModel>(DependencyFetchTarget.NewInstance);
            vm.View = this;
            vm.LoadLegs(legs);  
            BindingContext = vm;
            vm.BuildIt();
        }
    }
}
