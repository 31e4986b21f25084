/*
 * Profile-details view whose behaviour comes from a view model fetched from the DependencyService.
 * The constructor builds the XAML, binds to that model and hands it the country picker, title
 * picker and root stack. A tap handler pushes the password-change page.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileDetailsComponent : ContentView
    {
        private IProfileDetailsViewModel vm { get; }
        
        public ProfileDetailsComponent()
        {
            InitializeComponent();
            // NewInstance gives each component its own view model instead of one shared instance.
            vm = DependencyService.Get<IProfileDetailsViewModel>(DependencyFetchTarget.NewInstance);
            BindingContext = vm;
            // Runs after InitializeComponent, so the named XAML controls it passes already exist.
            vm.PageInit(CountryPicker, TitlePicker, rootStack);
        }

        public async void OnResetPassword(object sender, EventArgs e)
        {
            var currentPage = this.Navigation.NavigationStack.Last();
            // Navigates through this view's own Navigation property, so the component has to be
            // hosted in a page that supports pushing.
            await this.Navigation.PushAsync(new ChangePasswordPage());
        }
    }
}
