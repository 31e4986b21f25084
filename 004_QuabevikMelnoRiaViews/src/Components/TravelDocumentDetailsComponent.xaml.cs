/*
 * Provides a Xamarin.Forms view for travel document details, with parallel adult and infant sets
 * of controls. The constructor sets date picker ranges. When a view model implementing
 * IGoTravelDocumentViewModel is bound, the pickers are emptied and the view model fills document
 * and country lists into both sets.
 */
using System;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TravelDocumentDetailsComponent : ContentView
    {
        /// <summary>
        /// Reassigned on every binding context change; null when the context is not that view model
        /// type.
        /// </summary>
        private IGoTravelDocumentViewModel _vm;

        public TravelDocumentDetailsComponent()
        {
            InitializeComponent();

            // Issue dates span ten years back to today; expiry dates span today to ten years
            // ahead, using Now, so the upper bound keeps the time of day.
            issuedDateDatePicker.MinimumDate = DateTime.Today.AddYears(-10);
            issuedDateDatePicker.MaximumDate = DateTime.Today;

            expiryDateDatePicker.MinimumDate = DateTime.Today;
            expiryDateDatePicker.MaximumDate = DateTime.Now.AddYears(10);

            // Birth date may go up to tomorrow and starts on the current date.
            DOBDatePicker.MaximumDate = DateTime.Today.AddDays(1);
            DOBDatePicker.MinimumDate = new DateTime(1900, 1, 1);
            DOBDatePicker.Date = DateTime.Now;

            InfantissuedDateDatePicker.MinimumDate = DateTime.Today.AddYears(-10);
            InfantissuedDateDatePicker.MaximumDate = DateTime.Today;

            InfantexpiryDateDatePicker.MinimumDate = DateTime.Today;
            InfantexpiryDateDatePicker.MaximumDate = DateTime.Now.AddYears(10);

            InfantDOBDatePicker.MaximumDate = DateTime.Today.AddDays(1);
            InfantDOBDatePicker.MinimumDate = new DateTime(1900, 1, 1);
            InfantDOBDatePicker.Date = DateTime.Now;
        }

        protected override void OnBindingContextChanged()
        {
            _vm = BindingContext as IGoTravelDocumentViewModel;
            // Without a matching view model, the pickers keep their current items.
            if (_vm == null)
            {
                base.OnBindingContextChanged();
                return;
            }
            // Clearing first means each binding starts these pickers empty before the view model
            // fills them.
            documentPicker.Items.Clear();
            _vm.SetDocumentPickerNames(documentPicker);
            countryOfIssuePicker.Items.Clear();
            birthCountryPicker.Items.Clear();
            nationalityPicker.Items.Clear();
            _vm.SetCountryNames(countryOfIssuePicker, birthCountryPicker, nationalityPicker);


            InfantdocumentPicker.Items.Clear();
            _vm.SetDocumentPickerNames(InfantdocumentPicker);
            InfantcountryOfIssuePicker.Items.Clear();
            InfantbirthCountryPicker.Items.Clear();
            InfantnationalityPicker.Items.Clear();
            _vm.SetCountryNames(InfantcountryOfIssuePicker, InfantbirthCountryPicker, InfantnationalityPicker);

            base.OnBindingContextChanged();
        }

    }
}
