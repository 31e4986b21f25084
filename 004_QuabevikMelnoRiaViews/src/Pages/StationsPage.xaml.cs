/*
 * Lets the user pick a station from a searchable list, in origin or destination mode. The
 * constructor creates a fresh stations view model, initializes it and binds it before the XAML is
 * built. Search text is passed to the view model for filtering. A tapped station goes to the
 * SetSelectedStation callback and the page pops. As each row gets its binding context, the row
 * whose IATA code matches the nearest station receives a note label, at most once per page.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions;
using Xamarin.Essentials;
using Xamarin.Forms;
using AppResources = Quabevik.MelnoRia.Resources.Resx.AppResources;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class StationsPage : BaseContentPage
    {
        private Action<IStationViewModel> _setSelectedStation;
        private IStationsViewModel _vm;

        public IStationViewModel OriginStation { get; set; }

        /// <summary>
        /// Callers must assign this before a row is tapped, because OnSelection invokes it without
        /// a null check.
        /// </summary>
        public Action<IStationViewModel> SetSelectedStation
        {
            get => _setSelectedStation;
            set => _setSelectedStation = value;
        }

        public StationsPage(bool isDestinationMode, IStationViewModel originStation)
            : base(false)
        {
            // NewInstance gives each page its own view model, so filter text and the
            // nearest-station flag start fresh.
            _vm = DependencyService.Get<IStationsViewModel>(DependencyFetchTarget.NewInstance);
            _vm.Init(isDestinationMode, originStation);
            _vm.InitStationsList();
            // Binding is set before InitializeComponent so XAML bindings resolve against the
            // initialized view model.
            BindingContext = _vm;
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _vm.ShouldActionSlidingMenu(false);
            _vm.AddMetrics();
        }

        public void FilterStations(object sender, EventArgs args)
        {
            _vm.FilterStations(StationSearchBar.Text);
        }

        async void OnSelection(object sender, SelectedItemChangedEventArgs e)
        {
            // The event also fires with null when the selection is cleared.
            if (e.SelectedItem == null)
            {
                return;
            }
            SetSelectedStation((IStationViewModel)e.SelectedItem);

            await Navigation.PopAsync();
        }

        private void OnStationContextSet(object sender, EventArgs e)
        {
            if (_vm.IsNearestStationSet == false && _vm.NearestStation != null)
            {
                var item = sender as Grid;
                if (item.BindingContext != null)
                {
                    var itemVm = item.BindingContext as IStationViewModel;
                    if (_vm.NearestStation.IATACode == itemVm?.IATACode)
                    {
                        item.AddChild(new Label()
                        {
                            VerticalTextAlignment = TextAlignment.Start,
                            HorizontalTextAlignment = TextAlignment.Start,
                            FontSize = 10d,
                            Text = AppResources.NearestStationNote,
                            TextColor = (Color)Application.Current.Resources["BrandPrimary"]
                        }, 1, 0, 1, 2);
                        // Later row bindings skip adding the note once this flag is set.
                        _vm.IsNearestStationSet = true;
                    }
                }
            }
        }

    }
}
