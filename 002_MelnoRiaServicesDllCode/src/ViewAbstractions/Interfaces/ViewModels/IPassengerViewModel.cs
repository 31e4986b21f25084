/*
 * Declares the contract for one passenger's entry form. It covers name parts, title with a list of
 * titles and a selected index, date of birth with MinDOB and MaxDOB bounds, and passenger type.
 * Read-only flags such as IsComplete, IsDOBComplete and IsTitleComplete sit beside settable
 * name-completeness flags. BuildPassengerDetailsComponent returns a StackLayout built against a
 * details component the caller supplies.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IPassengerViewModel
    {
        /// <summary>
        /// Nullable, so a passenger without a date of birth yet is representable, unlike the
        /// non-nullable MinDOB and MaxDOB bounds.
        /// </summary>
        DateTime? DOB { get; set; }
        string FirstName { get; set; }
        string FullName { get; set; }
        string FullNameWithTitle { get; set; }
        bool IsComplete { get; }
        string GetErrorMessage { get; }
        bool IsDOBComplete { get; }
        bool IsFirstNameComplete { get; set; }
        bool IsLastNameComplete { get; set; }
        bool IsTitleComplete { get; }
        string LastName { get; set; }
        DateTime MaxDOB { get; set; }
        DateTime MinDOB { get; set; }
        string PassengerKey { get; set; }
        string PassengerTitle { get; set; }
        string PaxTypeAndNumber { get; set; }
        string PaxTypes_INFANT { get; }
        int SelectedTitleIndex { get; set; }
        int TypeIndex { get; set; }
        string PaxType_TypeCode { get; }
        List<ITitleViewModel> Titles { get; set; }
        IPaxTypeViewModel PaxType { get; set; }
        INameViewModel Name { get; }
        IPassengerInfoViewModel Info { get; set; }
        ITypeInfoViewModel TypeInfo { get; }

        void Init();
        StackLayout BuildPassengerDetailsComponent(MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.IPassengerDetailsComponent passengerDetailsComponent);
    }
}
