/*
 * Builds the edit-profile screen. A new view model is resolved, linked back and bound, then given
 * the country, title and gender pickers and the root stack to set up.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views
{
    public partial class EditProfilePage : BaseContentPage, IEditProfilePage
    {
        private IEditProfileViewModel _vm;

        public EditProfilePage() : base(false)
        {
            InitializeComponent();
            _vm = DependencyService.Get<IEditProfileViewModel>(DependencyFetchTarget.NewInstance);
            _vm.View = this;
            BindingContext = _vm;
            // Runs after InitializeComponent because the named XAML controls are assigned there.
            _vm.PageInit(CountryPicker, TitlePicker, rootStack);
            _vm.GenderPickerInit(GenderPicker);
        }
    }
}
