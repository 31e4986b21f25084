using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace  Quabevik.MelnoRia.Views.Pages {
    public partial class OptionsPage : 
            global::MelnoRia.Services.DllCode.ViewAbstractions.Pages.BaseContentPage, 
            global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.IOptionsPage {
        global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels.IOptionsViewModel _vm;
        
        public OptionsPage(global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels.IOptionsViewModel vm) : base (false) {
            this.InitializeComponent();
            _vm = vm;
            _vm.View = (global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.IOptionsPage)this;
            BindingContext = _vm;
        }

        public OptionsPage() : base (false) {
            this.InitializeComponent();
        }

        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            _vm = BindingContext as global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels.IOptionsViewModel;
            if (_vm != null)
                _vm.View = (global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.IOptionsPage)this;
        }

        public global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.IRadioGroupComponent RadioGroupComponent => RadioGroupView ;
        
    }
}
