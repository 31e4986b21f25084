/*
 * Side menu page that binds to a new menu view model and passes itself to it through
 * SubscribeToEvents. The view model can then call back to select an item by id or to ask for
 * logout confirmation. A selected list item is routed to the view model's OnGlobalMenuSelect with
 * the item's page.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MenuPage : BaseContentPage, IMenuPage
    {
		private IMenuViewModel _vm;
        [System.Obsolete]
        public MenuPage() : base (false)
		{
			InitializeComponent();

			_vm = Xamarin.Forms.DependencyService.Get<IMenuViewModel>(Xamarin.Forms.DependencyFetchTarget.NewInstance);
			BindingContext = _vm;
            // Icon shown for this page in the navigation bar.
            Icon = "menu_icon.png";
			_vm.SubscribeToEvents(this);
		}

        /// <summary>
        /// Logs out only if the user taps the resource string for Yes.
        /// </summary>
        public async void ConfirmLogout()
        {
            if (await DisplayAlert(GoHelper.GetResourceString("ConfirmLogoutHeader"), GoHelper.GetResourceString("ConfirmLogoutText"),
                                   GoHelper.GetResourceString("Yes"), GoHelper.GetResourceString("No")))
            {
                _vm.LogoutUser();
            }
        }

		public void SetSelectedItem(string id)
		{
            // These two ids match no menu entry, so any highlight is cleared instead.
            if (id == "Modal_Sliding_Action" ||
                id == "Invoke_Sliding_Action")
			{
				MenuList.ClearValue(ListView.SelectedItemProperty);
				return;
			}

			// When no item has the id, the current selection is left as it is.
			foreach (IMenuItemViewModel menuItem in MenuList.ItemsSource)
			{
				if (id == menuItem.Id)
				{
					// Clearing first makes reassigning the already selected item a real property
					// change.
					MenuList.ClearValue(ListView.SelectedItemProperty);
					MenuList.SelectedItem = menuItem;
					break;
				}
			}
		}

		public void OnItemSelected(object o, SelectedItemChangedEventArgs e)
		{
			// Clearing the selection raises this event with a null item, which is ignored here.
			// The cast throws if an item is not an IMenuItemViewModel.
			if (_vm.OnGlobalMenuSelect != null && e.SelectedItem != null)
			{
				var menuItem = (IMenuItemViewModel)e.SelectedItem;
				_vm.OnGlobalMenuSelect(menuItem.Page());
			}
		}

		private void PopulateMenuItems()
		{
			var items = new System.Collections.ObjectModel.ObservableCollection<IMenuItemViewModel>();

			foreach (IMenuItemViewModel menuItem in MenuList.ItemsSource)
			{
				items.Add(menuItem);
			}
		}

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Notifies the view model each time the page appears.
            _vm.Appearing();
        }
    }
}
