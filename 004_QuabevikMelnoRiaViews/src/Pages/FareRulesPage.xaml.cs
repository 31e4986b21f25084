/*
 * Shows a journey's fare rules: Init builds the XAML, gets a view model, loads the journey into it
 * and binds it, and the continue button closes the modal page.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class FareRulesPage : BaseContentPage, IFareRulesPage
    {
        /// <summary>
        /// This constructor skips Init, so Init must be called before the page has content.
        /// </summary>
        public FareRulesPage() : base(false) { }

        public FareRulesPage(object journey) : base(false) {
            Init(journey);
        }

        public void Init(object journey) {
            InitializeComponent();
            // NewInstance gives each page its own view model instead of a shared one.
            var fareRulesViewModel =
                DependencyService.Get<IFareRulesViewModel>(DependencyFetchTarget.NewInstance);
            fareRulesViewModel.LoadJourney(journey);
            BindingContext = fareRulesViewModel;
        }

        public async void OnBtnContinue(object o, System.EventArgs e) {
            // Pops the top page off the modal navigation stack.
            await Navigation.PopModalAsync();
        }
    }
}
