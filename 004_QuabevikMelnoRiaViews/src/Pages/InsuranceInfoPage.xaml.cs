/*
 * Information page for insurance that loads its compiled XAML and passes true to the base
 * constructor, like the hub page. Its appearing override does nothing.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;


using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace Quabevik.MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InsuranceInfoPage : BaseContentPage, IInsurancePage
    {
        public InsuranceInfoPage() : base(true)
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            // The override returns at once without calling base.OnAppearing, so the base page's
            // appearing logic does not run for this page.
            return;
        }
    }
}
