/*
 * Xamarin.Forms code-behind for a refreshments page. The constructor gets a new view model from
 * DependencyService, gives it this page as its View and makes it the binding context. Each time
 * the page appears, the view model is initialised and handed the pickers, grid and root stack. The
 * remaining methods switch the layout by setting the title, the label and which form, buttons and
 * saved list are visible.
 */
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingRefreshments : BaseContentPage, IBookingRefreshments
    {
        IBookingRefreshmentsViewModel vm;
        public BookingRefreshments() : base(false)
        {
            InitializeComponent();
            // NewInstance gives each page its own view model instead of one shared instance.
            vm = DependencyService.Get<IBookingRefreshmentsViewModel>(DependencyFetchTarget.NewInstance);
            // Set before BindingContext, so the view model already has its View when bindings
            // first read it.
            vm.View = this;
            this.BindingContext = vm;
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, not only the first, so returning to the page initialises
            // the view model again.
            vm.Init();
            vm.PageInit(RefreshmentPicker, QuantityPicker, PassengerPicker, RefreshmentGridList, rootStack);
        }

        public async Task<bool> ConfirmDelete()
        {
            // True when the user taps "Yes" and false for "No".
            return await DisplayAlert("Refreshment Delete", "Are you sure you want to delete the refreshment from your refreshment list?", "Yes", "No");
        }

        public void displayAddForm()
        {
            this.Title = "Refreshments";

            // Read-only mode: the form is collapsed behind the add panel and the saved list stays
            // visible.
            RefreshmentForm.IsVisible = false;
            AddNewRefreshment.IsVisible = true;
            SaveButton.IsVisible = false;
            CancelButton.IsVisible = false;
            AddRefreshmentButton.IsVisible = true;
            SavedRefreshmentsStackLayout.IsVisible = true;
        }

        public void AddReMorefreshment()
        {
            this.Title = "Refreshments";
            MyLabel.Text = "Add refreshment to your GoStar account.";
            // Unlike displayAddForm, this opens the form, still without Save and Cancel.
            RefreshmentForm.IsVisible = true;
            AddNewRefreshment.IsVisible = false;
            SaveButton.IsVisible = false;
            CancelButton.IsVisible = false;
            AddRefreshmentButton.IsVisible = true;
            SavedRefreshmentsStackLayout.IsVisible = true;
        }

        public void displayEditForm()
        {
            this.Title = "Manage Refreshments";
            MyLabel.Text = "Manage your refreshment";

            RefreshmentForm.IsVisible = true;
            AddNewRefreshment.IsVisible = false;
            SaveButton.IsVisible = true;
            CancelButton.IsVisible = true;
            AddRefreshmentButton.IsVisible = false;
            SavedRefreshmentsStackLayout.IsVisible = true;
            // Jumps to the top without animation so the edit form is in view; the returned task is
            // not awaited.
            PageScroll.ScrollToAsync(0, 0, false);
        }

        public void hideForm()
        {
            this.Title = "Refreshments";
            MyLabel.Text = "Add refreshment details to your GoStar account";

            // Button visibility is left as it was.
            RefreshmentForm.IsVisible = false;
            AddNewRefreshment.IsVisible = true;
        }

        public void hideFormWithShowOnlyAddForm()
        {
            this.Title = "Refreshments";
            MyLabel.Text = "Add refreshment details to your GoStar account";

            RefreshmentForm.IsVisible = false;
            AddNewRefreshment.IsVisible = true;
            // Overrides the two assignments above: the form ends up shown and the saved list
            // hidden.
            this.ShowOnlyAddForm();
        }
        public void ShowOnlyAddForm()
        {
            this.Title = "Refreshments";
            MyLabel.Text = "Currently there are no refreshments in your GoStar account! Please fill the required fields to add a refreshment.";

            RefreshmentForm.IsVisible = true;
            AddNewRefreshment.IsVisible = false;
            SaveButton.IsVisible = false;
            CancelButton.IsVisible = false;
            AddRefreshmentButton.IsVisible = true;
            // The saved list is hidden here, matching the label that says there are none.
            SavedRefreshmentsStackLayout.IsVisible = false;
        }

        void RefreshmentPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection change, including one made from code, switches the buttons to Save and
            // Cancel.
            SaveButton.IsVisible = true;
            CancelButton.IsVisible = true;
            AddRefreshmentButton.IsVisible = false;
        }
        void QuantityPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same button switch as for the refreshment picker.
            SaveButton.IsVisible = true;
            CancelButton.IsVisible = true;
            AddRefreshmentButton.IsVisible = false;
        }
    }
}
