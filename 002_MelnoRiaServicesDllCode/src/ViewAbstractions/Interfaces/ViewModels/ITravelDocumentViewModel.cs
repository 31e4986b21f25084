/*
 * Declares the contract for adding or editing a member's travel document, combining the base view
 * model, property-change notification and lifecycle interfaces. Nullable issue and expiry dates
 * let either stay unset. Separate indexes select document type, issuing country, birth country and
 * nationality. There are two submit commands, a general one and one for member documents, and
 * IsDocumentAdd tells an add from an edit.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface ITravelDocumentViewModel : IBaseViewModel, INotifyPropertyChanged, IViewModelLifeCycle
    {
        string CancelUpdate { get; set; }
        string DocNumber { get; set; }
        DateTime? ExpiryDate { get; set; }
        bool HasPassport { get; set; }
        bool IsDefaultDocument { get; set; }
        bool IsDocumentAdd { get; set; }
        DateTime? IssuedDate { get; set; }
        string Key { get; set; }
        int SelectedBirthCountryIndex { get; set; }
        int SelectedCountryOfIssueIndex { get; set; }
        int SelectedDocumentIndex { get; set; }
        int SelectedMemberTravelDocumentIndex { get; set; }
        int SelectedNationalityIndex { get; set; }
        bool ShowDefaultDocument { get; set; }
        string SubmitUpdate { get; set; }
        ICommand TravelDocumentSubmitCommand { get; }
        ICommand TravelMemberDocumentSubmitCommand { get; }
        IMemberTravelDocumentPage View { get; set; }

        void SetDocumentPickerNames(ICustomPicker documentPicker);
        void SetSelectedTravelDocumentIndex(int selectedIndex);
        void SubscribeToEvents();
        /// <summary>
        /// All three country pickers are passed together, so one call fills every country list.
        /// </summary>
        void SetCountryNames(ICustomPicker countryOfIssuePicker, ICustomPicker birthCountryPicker, ICustomPicker nationalityPicker);
        void UnSubscribeToEvents();
        void ContinueButtonClicked();
        void SetPassenger(object passenger);
        void Init();
    }
}
