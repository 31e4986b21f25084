/*
 * Declares the contract for the member profile details screen, combining the base view model,
 * property-change notification and lifecycle interfaces. Editable name, title, date of birth,
 * address and phone fields sit beside read-only email, username and gender. PageInit receives the
 * country and title pickers and the root stack, so the view hands its controls to the view model.
 * VerifyReset is asynchronous and takes the current page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IProfileDetailsViewModel : IBaseViewModel, INotifyPropertyChanged, IViewModelLifeCycle
    {
        string BillingCountry { get; set; }
        string City { get; set; }
        DateTime DOB { get; set; }
        string EmailAddress { get; }
        string FirstName { get; set; }
        Gender Gender { get; }
        string LastName { get; set; }
        DateTime MaxDOB { get; set; }
        string MemberTitle { get; set; }
        DateTime MinDOB { get; set; }
        string PhoneNumber { get; set; }
        string PostalCode { get; set; }
        ICommand ProfileDetailsButtonCommand { get; set; }
        string ProfileDetailsButtonText { get; set; }
        int SelectedCountryIndex { get; set; }
        int SelectedTitleIndex { get; set; }
        string StrAddress { get; set; }
        string Username { get; }

        void PageInit(ICustomPicker countryPicker, ICustomPicker titlePicker, StackLayout rootStack);
        System.Threading.Tasks.Task VerifyReset(Page currentPage);
        IList<string> GetCountryPickerElements();
    }
}
