/*
 * Sets up a page by getting a view model from DependencyService, setting the page as its View and
 * making it the binding context. Both web navigation handlers simply forward their arguments to
 * that view model.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Views.Interfaces.ViewModels;
using MelnoRia.Views.Interfaces.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace MelnoRia.Views.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class GoXtrasWeb : BaseContentPage, IGoXtrasWeb
	{
        IGoXtrasWebViewModel _vm;

        public GoXtrasWeb() : base()
        {
			InitializeComponent ();
            // NewInstance creates a separate view model for every page rather than reusing a
            // global one.
            _vm = DependencyService.Get<IGoXtrasWebViewModel>(DependencyFetchTarget.NewInstance);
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
