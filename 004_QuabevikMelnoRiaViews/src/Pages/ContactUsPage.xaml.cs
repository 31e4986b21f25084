/*
 * Page whose XAML content is bound to its own new contact view model, fetched from the dependency
 * service and passed false to the base page.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class ContactUsPage : BaseContentPage, IContactUsPage
    {
        IContactUsViewModel vm;


        public ContactUsPage() : base(false)
        {
            InitializeComponent();

            // NewInstance gives each page its own view model instead of a shared one.
            vm = DependencyService.Get<IContactUsViewModel>(DependencyFetchTarget.NewInstance);
            BindingContext = vm;
        }
    }
}
