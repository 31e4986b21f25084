/*
 * Fare comparison page: it loads its XAML, sets a localized title, and appends to RootStack the
 * perks view built by a new comparison view model.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;

using Quabevik.MelnoRia.Views.Interfaces.Views;

using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class FareComparePage : BaseContentPage, IGoFareComparePage
    {
        readonly IResources _goResources;

        public FareComparePage() : base(false)
        {

            InitializeComponent();
            _goResources = DependencyService.Get<IResources>();
            Title = _goResources.GetString("FareComparePageTitle");

            IGoFareCompareViewModel vm = DependencyService.Get<IGoFareCompareViewModel>(DependencyFetchTarget.NewInstance);

            // If no view model is registered, Get returns null and the page shows only its XAML
            // content.
            if (vm != null)
            {
                RootStack.Children.Add(vm.CreatePerksStack());
            }
        }
    }
}
