/*
 * View-model contract for adding a member's travel document. It holds a page reference and the
 * GoMemberDocument being edited. PageInit receives the document-type, issue-country and country
 * pickers, a stack and grid for layout, the validity date pickers and the number entry. After
 * Init, AddDocument and CancelDocument end the edit.
 */
using Quabevik.MelnoRia.Services;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Quabevik.MelnoRia.Services.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Quabevik.MelnoRia.Views.Behaviours;

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IAddMemberProfileDocumentViewModel
    {
        IAddMemberProfileDocumentPage View { get; set; }
        GoMemberDocument Document { get; set; }

        void Init();

        void PageInit(
            ICustomPicker DocPicker,
            ICustomPicker IssueCountryPicker,
            ICustomPicker CountryPicker,
            Xamarin.Forms.StackLayout BindDocumentListStack,
            Xamarin.Forms.Grid MainGrid,
            ICustomDatePicker ValidFrom,
            ICustomDatePicker ValidTill,
            ICustomEntry number);

        void AddDocument();
        void CancelDocument();
    }
}
