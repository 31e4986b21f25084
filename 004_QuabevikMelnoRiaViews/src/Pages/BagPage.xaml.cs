/*
 * Links this page to the bags view model held in its binding context, and has that model subscribe
 * to navigation events whenever the page appears; Init must run after the binding context is set.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Pages
{
	public partial class BagPage : BaseContentPage, IBagPage
	{
		private IBagsViewModel _vm;
		public BagPage() : base(true)
		{
			InitializeComponent();
		}

		public StackLayout PaxBagsContainer => null;

		public void Init(int v)
		{
			// If the binding context is not an IBagsViewModel, _vm stays null, the index is
			// dropped and OnAppearing subscribes nothing.
			_vm = BindingContext as IBagsViewModel;
			if (_vm != null)
			{
				_vm.View = this;
				_vm.JourneyIndex = v;
			}
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			_vm?.SubscribeToNavigationEvents();
		}
	}
}
