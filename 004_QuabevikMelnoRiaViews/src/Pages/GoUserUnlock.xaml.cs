/*
 * Code-behind for an unlock page that resolves a fresh view model and links it back to the page.
 * The view model becomes the binding context and subscribes to events using the page and its
 * Navigation. The overload also sets the view model's MobileNumber before that subscription runs.
 */
namespace Quabevik.MelnoRia.Views.Pages
{
    using Application = Xamarin.Forms.Application;
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Pages;

    using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
    using Quabevik.MelnoRia.Views.Interfaces.Views;
    using Prism.Mvvm;
    using Prism.Navigation;
    using Rg.Plugins.Popup.Extensions;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using ContentPage = Xamarin.Forms.ContentPage;


    public partial class GoUserUnlockPage : BaseContentPage, IGoUserUnlockPage
    {
        private IGoUserUnlockViewModel vm;
        public GoUserUnlockPage() : base(false)
        {
            this.InitializeComponent();

            // NewInstance gives each page its own view model rather than one shared instance.
            this.vm = DependencyService.Get<IGoUserUnlockViewModel>(DependencyFetchTarget.NewInstance);
            this.vm.View = this;
            this.BindingContext = this.vm;
            this.vm.SubscribeToEvents(this, this.Navigation);
        }

        public GoUserUnlockPage(string MobileNumber) : base(false)
        {
            this.InitializeComponent();

            this.vm = DependencyService.Get<IGoUserUnlockViewModel>(DependencyFetchTarget.NewInstance);
            this.vm.View = this;
            this.BindingContext = this.vm;
            // Setting MobileNumber before SubscribeToEvents means the number is already in place
            // when subscription runs.
            this.vm.MobileNumber = MobileNumber;
            this.vm.SubscribeToEvents(this, this.Navigation);

        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }
    }
}
