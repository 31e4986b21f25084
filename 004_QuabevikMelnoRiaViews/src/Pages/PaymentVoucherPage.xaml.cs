/*
 * Code-behind for a XAML-compiled page that adds no logic beyond building its markup.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentVoucherPage : BaseContentPage
    {
        /// <summary>
        /// The base constructor gets false and runs before InitializeComponent builds the XAML
        /// controls.
        /// </summary>
        public PaymentVoucherPage()
            : base(false) => InitializeComponent();
    }
}
