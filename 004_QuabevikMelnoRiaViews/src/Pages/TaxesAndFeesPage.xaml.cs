/*
 * Builds the taxes-and-fees page and adds a Close toolbar button that pops it off the modal
 * navigation stack.
 */
using System;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaxesAndFeesPage : ContentPage
    {
        public TaxesAndFeesPage()
        {
            // Runs first so the XAML-defined content is built before code adds to the page.
            InitializeComponent();

            //Create the ToolbarItem
            var closeButton = new ToolbarItem
            {
                Text = GoHelper.GetResourceString("CloseTxt"),
                Order = ToolbarItemOrder.Primary
            };

            //Add the event which handles the navigation
            closeButton.Clicked += async (sender, e) =>
            {
                // Only the modal stack is popped, so closing works only if the page was pushed
                // modally.
                await Navigation.PopModalAsync();
            };

            ToolbarItems.Add(closeButton);
        }
    }
}
