/*
 * Code-behind for a compiled XAML cart page that, once its markup loads, adds a primary toolbar
 * button labelled from a resource string; clicking it pops the top page off the modal navigation
 * stack.
 */
namespace Quabevik.MelnoRia.Views.Pages
{
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Pages;

    using Quabevik.MelnoRia.Services.Helpers;
    using Quabevik.MelnoRia.Views.Components;

    using Prism.Mvvm;

    using Xamarin.Forms;
    using Xamarin.Forms.PlatformConfiguration;
    using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
    using Xamarin.Forms.Xaml;

    using Page = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;


    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GoShoppingCartPage : ContentPage, IShoppingCartPage
    {
        #region Constructor

        public GoShoppingCartPage()
        {
            // Any exception from loading the markup or building the button is caught and ignored,
            // so construction still returns a page, though possibly without the close button.
            try
            {
                this.InitializeComponent();
                this.setUpToolbarButton();
            }
            catch { }
        }

        #endregion

        #region Private Functions
        private void setUpToolbarButton()
        {
            ToolbarItem closeButton = new ToolbarItem{ Text = GoHelper.GetResourceString("CloseTxt"), Order = ToolbarItemOrder.Primary};
            // The handler pops whatever page is on top of the modal stack, so it closes this page
            // only when this page was pushed modally.
            closeButton.Clicked += async (sender, e) => await this.Navigation.PopModalAsync();
            this.ToolbarItems.Add(closeButton);
        }
        #endregion
    }
}
