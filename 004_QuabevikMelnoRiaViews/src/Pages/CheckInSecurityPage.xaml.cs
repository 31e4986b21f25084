/*
 * Code-behind for a page that builds its own view model through the Xamarin.Forms dependency
 * service, binds it, and ties its navigation subscription to the page's lifetime.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using Prism;
using Prism.Ioc;

namespace Quabevik.MelnoRia.Views.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SecurityPage : BaseContentPage, ISecurityPage
	{   
		ICheckInSecurityViewModel vm;
        public SecurityPage() : base(false)
        {
			InitializeComponent();
            // NewInstance gives each page its own view model rather than a shared one.
            vm = Xamarin.Forms.DependencyService.Get<ICheckInSecurityViewModel>(DependencyFetchTarget.NewInstance);
			BindingContext = vm;
			vm.SubscribeToNavigationEvents(Navigation);
		}
        protected override void OnAppearing() 
        {
            base.OnAppearing();
            vm.Appearing();
        }

		public virtual void OnCleanUp()
		{ 
			base.OnCleanUp();
			// Detaches the navigation subscription made in the constructor.
			vm.UnsubscribeFromNavigationEvents();
		}
	}
}
