using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Interfaces.Views;


namespace Quabevik.MelnoRia.Views.Pages
{
    [XamlFilePath("Pages/GoUpgradeCabinPage.xaml")]
    public partial class GoUpgradeCabinPage : BaseContentPage, IGoUpgradeCabinPage
    {
        public GoUpgradeCabinPage() : base(false)
        {
            // Builds the layout from GoUpgradeCabinPage.xaml; the listview field stays null until
            // this call runs.
            this.InitializeComponent();
        }
    }
}
