/*
 * Page for choosing a travel document, with the view model doing the work. The index-taking
 * constructor runs Init, which resolves a new view model, passes it the selected index, binds it
 * and subscribes to its events.
 */
using System;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberTravelDocumentPage : global::MelnoRia.Services.DllCode.ViewAbstractions.Pages.BaseContentPage, global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.IMemberTravelDocumentPage
    {
        private Interfaces.ViewModels.IGoTravelDocumentViewModel _vm;

        /// <summary>
        /// Creates no view model, so Init must run before OnCleanUp or the continue handler, since
        /// both use _vm. A bare new MemberTravelDocumentPage() calls this constructor, not the one
        /// with the optional argument.
        /// </summary>
        public MemberTravelDocumentPage() : base(false)
        {
        }

        /// <summary>
        /// Default index of -1 is passed to the view model unchanged.
        /// </summary>
        public MemberTravelDocumentPage(int selectedIndex = -1) : base (false) 
        {
            Init(selectedIndex);
        }

        public void Init(int selectedIndex)
		{
			InitializeComponent();

            _vm = Xamarin.Forms.DependencyService.Get<Interfaces.ViewModels.IGoTravelDocumentViewModel>(Xamarin.Forms.DependencyFetchTarget.NewInstance);
            _vm.SetSelectedTravelDocumentIndex(selectedIndex);
			_vm.View = this;
			BindingContext = _vm;
            _vm.SubscribeToEvents();
		}

        public override void OnCleanUp()
		{
            base.OnCleanUp();
            _vm.UnSubscribeToEvents();
		}

        public void OnContinueButtonClicked(Object o, EventArgs e)
		{
			_vm.ContinueButtonClicked();
		}
    }
}
