/*
 * Code-behind for a XAML page compiled at build time; its constructor only loads that markup on
 * top of the shared base page.
 */
using Quabevik.MelnoRia.Views.Components;
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Quabevik.MelnoRia.Views.Extensions;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Converters;
using Quabevik.MelnoRia.Views.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;

namespace Quabevik.MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentPnrCreditPage : BaseContentPage
    {
        /// <summary>
        /// The base constructor, given false, runs before InitializeComponent.
        /// </summary>
        public PaymentPnrCreditPage() : base(false)
        {
            // Builds the XAML element tree; named elements stay null until this call returns.
            InitializeComponent();
        }
    }
}
