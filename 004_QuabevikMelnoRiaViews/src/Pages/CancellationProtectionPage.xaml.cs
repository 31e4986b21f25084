/*
 * Code-behind for a XAML page that can be used through the ICancellationProtectionPage view
 * interface.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class CancellationProtectionPage : BaseContentPage, Quabevik.MelnoRia.Views.Interfaces.Views.ICancellationProtectionPage
    {
        public CancellationProtectionPage() : base(true)
        {
            // Runs in the constructor so the controls declared in XAML exist before the page is
            // used.
            InitializeComponent();

        }
    }
}
