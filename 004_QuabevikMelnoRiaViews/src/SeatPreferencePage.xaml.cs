/*
 * Code-behind for a seat preference page that lays out its radio group horizontally and binds to a
 * shared view model, which reaches the radio group through the page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
namespace Quabevik.MelnoRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SeatPreferencePage : BaseContentPage, ISeatPreferencePage
    {
        ISeatPreferenceViewModel _vm;

        /// <summary>
        /// Exposes the SeatComponent control through the IRadioGroupComponent interface that the
        /// page contract requires.
        /// </summary>
        public IRadioGroupComponent RadioGroup => SeatComponent;

        public SeatPreferencePage() : base(false)
        {
            InitializeComponent();
            // This has to run after InitializeComponent, because SeatComponent is only created
            // there.
            RadioGroup.OptionsContainer.Orientation = StackOrientation.Horizontal;
            RadioGroup.OptionsContainer.Padding = 0;
            _vm = DependencyService.Get<ISeatPreferenceViewModel>();
            _vm.View = this;
            this.BindingContext = _vm;
        }
    }

}
