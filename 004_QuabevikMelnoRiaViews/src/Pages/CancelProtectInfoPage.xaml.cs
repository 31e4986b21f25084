/*
 * Code-behind for a XAML page that can be used through the ICancelProtectterm view interface.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Quabevik.MelnoRia.Views.Interfaces.Views;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class CancelProtectInfoPage : BaseContentPage, ICancelProtectterm
    {
        public CancelProtectInfoPage() : base(true)
        {
            // Builds the controls declared in this page's XAML when the page is created.
            InitializeComponent();
        }
    }
}
