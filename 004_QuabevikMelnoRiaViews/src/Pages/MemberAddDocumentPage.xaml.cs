/*
 * Adds a member profile document. The constructor loads the XAML, then takes the view model, links
 * it to this page and binds it.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class MemberAddDocumentPage : BaseContentPage, IAddMemberProfileDocumentPage
    {
        IAddMemberProfileDocumentViewModel _vm;
        public MemberAddDocumentPage():base(false)
        {
            InitializeComponent();
            _vm = DependencyService.Get<IAddMemberProfileDocumentViewModel>();
            _vm.View = this;
            BindingContext = _vm;
            // The XAML controls passed here only exist after InitializeComponent, so this call
            // must stay last.
            _vm.PageInit(DocPicker, IssueCountryPicker, CountryPicker, BindDocumentListStack, MainGrid, DatePickerValidFrom, DatePickerValidTill, DocNumber);
        }
    }
}
