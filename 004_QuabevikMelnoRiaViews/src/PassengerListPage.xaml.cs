/*
 * Code-behind for a passenger list page. The constructor gets the view model from
 * DependencyService, registers the page as its View and binds to it. On each appearance the
 * pickers and root stack go to the view model before its Init runs. The public display and hide
 * methods switch the page between its modes (editing, adding, adding with no saved passengers, and
 * the plain list) by setting the title, the header label and the visibility of the form, the
 * buttons and the saved list. ConfirmDelete asks the user to confirm a delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Quabevik.MelnoRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PassengerListPage : BaseContentPage, IPassengerListPage
    {

        IPassengerListViewModel vm;
        public PassengerListPage() : base(false)
        {
            InitializeComponent();
            // Get without a fetch target returns the global instance, so every PassengerListPage
            // shares one view model, and the View assignment points it at the page built most
            // recently.
            vm = DependencyService.Get<IPassengerListViewModel>();
            vm.View = this;
            this.BindingContext = vm;
        }

        /// <summary>
        /// Opens the form the same way the display methods do, but leaves the title, label and
        /// buttons as they were.
        /// </summary>
        public void AddPassengerTapped(object sender, EventArgs e)
        {
            PassengerForm.IsVisible = true;
            AddNewPassenger.IsVisible = false;
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, so the controls are handed over again each time, and
            // always before Init.
            vm.PageInit(CountryPicker, TitlePicker, GenderPicker, rootStack);
            vm.Init();
        }


        public void AddPassengerClicked(object sender, EventArgs e)
        {
        }

        public void EditPassengerClicked(object sender, EventArgs e)
        {
        }

        public void DeletePassengerClicked(object sender, EventArgs e)
        {
        }

        public async Task<bool> ConfirmDelete()
        {
            // DisplayAlert gives true when the user presses "Yes" and false when the user presses
            // "No".
            return await DisplayAlert("Passenger Delete", "Are you sure you want to delete the passenger from the list?", "Yes", "No");
        }


        /// <summary>
        /// Edit mode shows Save and Cancel and hides the add button, which is the reverse of
        /// displayAddForm.
        /// </summary>
        public void displayEditForm()
        {
            Title = "Manage Passenger";
            MyLabel.Text = "Manage your passenger details";
            PassengerForm.IsVisible = true;
            AddNewPassenger.IsVisible = false;
            SaveButton.IsVisible = true;
            CancelButton.IsVisible = true;
            AddPassengerButton.IsVisible = false;
            SavedPassengersStackLayout.IsVisible = true;
        }

        /// <summary>
        /// Only the title, label, form and AddNewPassenger are reset here, so the buttons and the
        /// saved list keep whatever the last display method set.
        /// </summary>
        public void hideForm()
        {
            Title = "Passenger List";
            MyLabel.Text = "Add passenger details to your GoStar account";
            PassengerForm.IsVisible = false;
            AddNewPassenger.IsVisible = true;
        }

        public void displayAddForm()
        {
            Title = "Add Passenger";
            MyLabel.Text = "Please fill the required fields to add a new passenger";
            PassengerForm.IsVisible = true;
            AddNewPassenger.IsVisible = false;
            SaveButton.IsVisible = false;
            CancelButton.IsVisible = false;
            AddPassengerButton.IsVisible = true;
            SavedPassengersStackLayout.IsVisible = true;
        }

        /// <summary>
        /// Differs from displayAddForm in hiding both the saved passengers list and
        /// NoPassengerLabel, for when the account has no passengers.
        /// </summary>
        public void ShowOnlyAddForm()
        {
            Title = "Add Passenger";
            MyLabel.Text = "Currently there are no passengers in your GoStar account! Please fill the required fields to add new passenger.";
            PassengerForm.IsVisible = true;
            AddNewPassenger.IsVisible = false;
            SaveButton.IsVisible = false;
            CancelButton.IsVisible = false;
            AddPassengerButton.IsVisible = true;
            SavedPassengersStackLayout.IsVisible = false;
            NoPassengerLabel.IsVisible = false;

        }

    }
}
