/*
 * Code-behind for a page that asks DependencyService for its view model, points the view model
 * back at the page, and binds the page to it. The two web-view navigation handlers only pass their
 * sender and event arguments on to the view model.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Views.Interfaces.ViewModels;
using MelnoRia.Views.Interfaces.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MelnoRia.Views.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class GoStateWiseGuidelines : BaseContentPage, IGoStateWiseGuidelines
	{
        IGoStateWiseGuidelinesViewModel _vm;

        public GoStateWiseGuidelines() : base()
        {
			InitializeComponent ();
            // NewInstance gives each page its own view model instead of the shared instance
            // DependencyService returns by default.
            _vm = DependencyService.Get<IGoStateWiseGuidelinesViewModel>(DependencyFetchTarget.NewInstance);
            _vm.View = this;
            BindingContext = _vm;
        }

        private void BrowserNavigated(object sender, WebNavigatedEventArgs e)
        {
            _vm.BrowserNavigated(sender, e);
        }

        private void BroswerNavigating(object sender, WebNavigatingEventArgs e)
        {
            _vm.BrowserNavigating(sender, e);
        }
    }
}
