/*
 * Builds the XAML page, creates its own recent-searches view model, gives that view model a
 * reference back to the page and binds to it, then hands list selections on to it.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class RecentSearchesPage : BaseContentPage, IRecentSearchesPage
    {
        IRecentSearchesViewModel vm;
        public RecentSearchesPage() : base(false)
        {
            InitializeComponent();
            // NewInstance gives each page a fresh view model rather than a shared one.
            vm = DependencyService.Get<IRecentSearchesViewModel>(DependencyFetchTarget.NewInstance);
            vm.View = this;
            BindingContext = vm;
        }

        public void OnItemSelected(object o, SelectedItemChangedEventArgs e)
        {
            // The selection event arguments are passed through unchanged.
            vm.RecentSearchSelected(e);
        }
    }
}
