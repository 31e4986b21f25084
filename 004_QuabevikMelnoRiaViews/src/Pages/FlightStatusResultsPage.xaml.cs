/*
 * Lists flight-status results bound to a newly fetched results view model; the page keeps no field
 * for that view model.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class FlightStatusResultsPage : BaseContentPage, IFlightStatusResultsPage
    {
        public FlightStatusResultsPage() : base(false)
        {
            InitializeComponent();
            BindingContext = DependencyService.Get<IFlightStatusResultsViewModel>(DependencyFetchTarget.NewInstance);
            // Clearing SelectedItem after each selection removes the highlight and lets the same
            // row be chosen again.
            ResultListView.ItemSelected += (sender, e) =>
            {
                (sender as CustomListView).SelectedItem = null;
            };
        }
    }
}
