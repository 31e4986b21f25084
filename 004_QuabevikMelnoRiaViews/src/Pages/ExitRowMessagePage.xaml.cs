/*
 * Shows a page from its XAML that ignores the hardware back button, so the user can't leave it
 * that way.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class ExitRowMessagePage : ContentPage, IExitRowMessagePage
    {
        public ExitRowMessagePage() {
            InitializeComponent();
        }
        /// <summary>
        /// Returning true tells Xamarin.Forms the press was handled, so no back navigation happens.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
           return true;
        }
    }
}
